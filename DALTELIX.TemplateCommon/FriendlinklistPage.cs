/*
 * Puts the friend links returned by GetAllSSF_FriendLinksShow into a Velocity context as a list
 * under "FriendLinkList" and returns that context.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;

namespace DALTELIX.TemplateCommon
{
    internal static class FriendlinklistPage
    {

        /// <summary>
        /// 获取友情链接列表
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getFriendlinklist(VelocityContext vcp)
        {
            vcp.Put("FriendLinkList", SSF_FriendLinkManager.GetAllSSF_FriendLinksShow().ToList());
            return vcp;
        }
    }
}
