/*
 * Friend-link business layer over SSF_FriendLinkService that adds, modifies and fetches one link
 * by Id. It lists all links for the admin side, or only the links marked for display on the front
 * end.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 友情链接业务逻辑，调用SSF_FriendLinkService
    /// </summary>
    public static class SSF_FriendLinkManager
    {
        public static SSF_FriendLink AddSSF_FriendLink(SSF_FriendLink sSF_FriendLink)
        {
            // Returns the stored object from the service.
            return SSF_FriendLinkService.AddSSF_FriendLink(sSF_FriendLink);
        }

        public static void ModifySSF_FriendLink(SSF_FriendLink sSF_FriendLink)
        {
            // No result is returned, unlike ModifySSF_Brand or ModifySSF_Help, which give a row
            // count.
            SSF_FriendLinkService.ModifySSF_FriendLink(sSF_FriendLink);
        }

        /// <summary>
        /// 全部友情链接(后台)
        /// </summary>
        public static IList<SSF_FriendLink> GetAllSSF_FriendLinks()
        {
            return SSF_FriendLinkService.GetAllSSF_FriendLinks();
        }

        /// <summary>
        /// 前台显示的友情链接(IsDisplay=1)
        /// </summary>
        public static List<SSF_FriendLink> GetAllSSF_FriendLinksShow()
        {
            // Returns a concrete List rather than an IList, passed through from the service as is.
            return SSF_FriendLinkService.GetAllSSF_FriendLinksShow();
        }

        public static SSF_FriendLink GetSSF_FriendLinkById(int id)
        {
            return SSF_FriendLinkService.GetSSF_FriendLinkById(id);
        }
    }
}
