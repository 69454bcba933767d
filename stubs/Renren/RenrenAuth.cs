// Stand-in for the Renren sign-in SDK: only the members the shop calls; it refuses every sign-in.
using System.Collections.Generic;

namespace RenrenDotSDK
{
    /// <summary>
    /// 人人网授权(替身:从不授权)
    /// </summary>
    public class RenrenAuth
    {
        /// <summary>
        /// 是否已取得会话密钥;替身总是返回 false
        /// </summary>
        public bool GetSessionKey()
        {
            return false;
        }

        /// <summary>
        /// 请求授权码;替身什么也不做
        /// </summary>
        public void GetAuthorizationCode()
        {
        }
    }

    /// <summary>
    /// 取会话密钥(替身:取不到)
    /// </summary>
    public class APIValidation
    {
        /// <summary>
        /// 取会话密钥;替身什么也不做
        /// </summary>
        public void GetSessionKey()
        {
        }
    }

    /// <summary>
    /// 人人网接口调用(替身:查不到用户)
    /// </summary>
    public class RenrenApiClient
    {
        /// <summary>
        /// 调用接口方法;替身返回空串
        /// </summary>
        public string CallMethod(string method)
        {
            return "";
        }
    }
}

namespace RenrenDotSDK.APIUtility
{
    /// <summary>
    /// 发布类权限
    /// </summary>
    public enum APIScopePublish
    {
        status_update,
        photo_upload
    }

    /// <summary>
    /// 接口设置
    /// </summary>
    public static class APIConfig
    {
        private static List<string> scope = new List<string>();
        /// <summary>
        /// 请求的权限
        /// </summary>
        public static List<string> Scope
        {
            get { return scope; }
            set { scope = value; }
        }
    }
}
