/*
 * Serializable settings for one third-party trust-login provider: its display name, an enabled
 * flag, and the interface id, key, secret and account used with it. All string fields start as
 * empty strings and IsUse starts at 0, so a fresh instance holds no credentials.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 信任登录设置类
    /// </summary>
    [Serializable]
    public class SSF_TrustLogon
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string tLName = string.Empty;

        /// <summary>
        /// 信任登录名称
        /// </summary>
        public string TLName
        {
            get { return tLName; }
            set { tLName = value; }
        }

        private int isUse;

        /// <summary>
        /// 是否启用
        /// </summary>
        public int IsUse
        {
            get { return isUse; }
            set { isUse = value; }
        }

        private string onLineId = string.Empty;

        /// <summary>
        /// 接口Id
        /// </summary>
        public string OnLineId
        {
            get { return onLineId; }
            set { onLineId = value; }
        }

        private string onLineKey = string.Empty;

        /// <summary>
        /// 接口Key
        /// </summary>
        public string OnLineKey
        {
            get { return onLineKey; }
            set { onLineKey = value; }
        }

        private string userId = string.Empty;

        /// <summary>
        /// 账号
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// This value is held in the object and included when the object is serialized, because the
        /// class is marked Serializable and the field is not excluded.
        /// </summary>
        private string onLineSecret = string.Empty;

        /// <summary>
        /// 接口Secret
        /// </summary>
        public string OnLineSecret
        {
            get { return onLineSecret; }
            set { onLineSecret = value; }
        }
    }
}
