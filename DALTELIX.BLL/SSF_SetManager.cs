using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 系统设置（读取 Id=1 的一行）；会员邮箱激活也在这里。
    /// </summary>
    public static class SSF_SetManager
    {
        /// <summary>
        /// 根据id获取系统设置；没有该记录时返回未赋值的对象（Id 为 0）
        /// </summary>
        public static SSF_Set GetSSF_SetById(int id)
        {
            return SSF_SetService.GetSSF_SetById(id);
        }

        /// <summary>
        /// 修改系统设置
        /// </summary>
        public static void ModifySSF_Set(SSF_Set sSF_Set)
        {
            SSF_SetService.ModifySSF_Set(sSF_Set);
        }

        /// <summary>
        /// 注册时是否要邮箱激活（"1" 要）
        /// </summary>
        public static string GetIsUseEmail()
        {
            return SSF_SetService.GetIsUseEmail();
        }

        /// <summary>
        /// 激活会员，有会员被激活时返回 true
        /// </summary>
        public static bool ActivateUser(string uid)
        {
            return SSF_SetService.ActivateUser(uid) > 0;
        }
    }
}
