/*
 * Static facade over SSF_TrustLogonService for trusted-login records; every method forwards to the
 * same-named service call. Only ModifySSF_TrustLogon reshapes the result, turning the service's
 * integer into a bool.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 信任登录的记录
    /// </summary>
    public static class SSF_TrustLogonManager
    {
        /// <summary>
        /// 新增信任登录记录
        /// </summary>
        public static SSF_TrustLogon AddSSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
        {
            // Returns the service's object from the insert as it comes; no fields are checked
            // beforehand.
            return SSF_TrustLogonService.AddSSF_TrustLogon(sSF_TrustLogon);
        }

        /// <summary>
        /// 删除信任登录记录
        /// </summary>
        public static void DeleteSSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
        {
            SSF_TrustLogonService.DeleteSSF_TrustLogon(sSF_TrustLogon);
        }

        /// <summary>
        /// 定义删除的方法
        /// </summary>
        public static void DeleteSSF_TrustLogonById(int id)
        {
            // Takes only the id; DeleteSSF_TrustLogon takes a whole record instead.
            SSF_TrustLogonService.DeleteSSF_TrustLogonById(id);
        }

        /// <summary>
        /// 修改的方法
        /// </summary>
        /// <param name="sSF_TrustLogon">方法的参数</param>
        /// <returns></returns>
        public static bool ModifySSF_TrustLogon(SSF_TrustLogon sSF_TrustLogon)
        {
            // Any result above 0 gives true, while 0 or a negative value gives false, so the exact
            // number is lost to callers.
            if (SSF_TrustLogonService.ModifySSF_TrustLogon(sSF_TrustLogon) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询全部信任登录记录
        /// </summary>
        public static IList<SSF_TrustLogon> GetAllSSF_TrustLogons()
        {
            return SSF_TrustLogonService.GetAllSSF_TrustLogons();
        }

        /// <summary>
        /// 通过ID查询信任登录记录
        /// </summary>
        public static SSF_TrustLogon GetSSF_TrustLogonById(int id)
        {
            return SSF_TrustLogonService.GetSSF_TrustLogonById(id);
        }
    }

}
