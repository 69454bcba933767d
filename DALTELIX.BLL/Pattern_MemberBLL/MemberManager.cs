/*
 * Member-centre login and lookups that each forward to SSF_MemberManager. Login hashes the given
 * password and compares it with the stored value.
 */
using System.Web.Security;
using DALTELIX.Models;

namespace DALTELIX.BLL.Pattern_Member
{
    /// <summary>
    /// 会员中心用的会员方法；查询交给 SSF_MemberManager。
    /// </summary>
    public static class MemberManager
    {
        /// <summary>
        /// 会员登录：用户名与密码（存的是大写 MD5）相符时返回 true
        /// </summary>
        public static bool Login(string userId, string passWord)
        {
            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userId);
            // An unknown user returns false before any hashing. The hash is uppercase hex and ==
            // is case-sensitive, so stored passwords must be in that same uppercase form.
            return member != null && member.PassWord == FormsAuthentication.HashPasswordForStoringInConfigFile(passWord, "MD5");
        }

        /// <summary>
        /// Same lookup that Login uses, returned unchanged.
        /// </summary>
        public static SSF_Member GetSSF_MemberByUserId(string userId)
        {
            return SSF_MemberManager.GetSSF_MemberByUserId(userId);
        }

        /// <summary>
        /// 会员当前等级（按积分），没有该会员或没有等级时返回 null
        /// </summary>
        public static SSF_MemberDJ GetMemberDJByUserId(string userId)
        {
            return SSF_MemberManager.GetMemberDJByUserId(userId);
        }
    }
}
