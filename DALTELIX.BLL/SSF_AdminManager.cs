/*
 * Administrator business layer that adds, modifies and looks up admins through SSF_AdminService,
 * checks logins against a hashed password and names an admin's level. Login and both login-name
 * lookups share one service call, GetSSF_AdminByAdminId.
 */
using System.Web.Security;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 管理员。Password 存的是密码的大写 MD5；JiBie 0 为超级管理员，其他为部门 Id。
    /// </summary>
    public static class SSF_AdminManager
    {
        /// <summary>
        /// 新增管理员，返回存入的对象
        /// </summary>
        public static SSF_Admin AddLANNETRA_Admin(SSF_Admin sSF_Admin)
        {
            return SSF_AdminService.AddSSF_Admin(sSF_Admin);
        }

        /// <summary>
        /// 修改管理员，返回修改的行数
        /// </summary>
        public static int ModifySSF_Admin(SSF_Admin sSF_Admin)
        {
            return SSF_AdminService.ModifySSF_Admin(sSF_Admin);
        }

        /// <summary>
        /// 根据Id获取管理员，没有时返回 null
        /// </summary>
        public static SSF_Admin GetSSF_AdminById(int id)
        {
            return SSF_AdminService.GetSSF_AdminById(id);
        }

        /// <summary>
        /// 根据登录名获取管理员，没有时返回 null
        /// </summary>
        public static SSF_Admin GetSSF_AdminByAdminId(string adminId)
        {
            return SSF_AdminService.GetSSF_AdminByAdminId(adminId);
        }

        /// <summary>
        /// 根据登录名获取管理员，没有时返回 null（新增管理员时查重名）
        /// </summary>
        public static SSF_Admin GetLANNETRA_AdminByAdminId(string adminId)
        {
            // Identical to GetSSF_AdminByAdminId, since both names reach the same service call.
            return SSF_AdminService.GetSSF_AdminByAdminId(adminId);
        }

        /// <summary>
        /// 管理员登录：登录名与密码相符时返回该管理员，否则返回 null
        /// </summary>
        public static SSF_Admin AdminLogin(string adminId, string password)
        {
            SSF_Admin admin = SSF_AdminService.GetSSF_AdminByAdminId(adminId);
            // A missing admin short-circuits to null without hashing. Otherwise the MD5 hex of the
            // given password must equal the stored Password exactly, since == compares
            // case-sensitively.
            if (admin != null && admin.Password == FormsAuthentication.HashPasswordForStoringInConfigFile(password, "md5"))
            {
                return admin;
            }
            return null;
        }

        /// <summary>
        /// 管理员级别名称
        /// </summary>
        public static string GetJibie(string adminId)
        {
            // Only JiBie 0 gives the super-admin title. Every other value, whatever department Id
            // it holds, gives the department-admin title.
            return SSF_AdminService.GetSSF_AdminByAdminId(adminId).JiBie == 0 ? "超级管理员" : "部门管理员";
        }
    }
}
