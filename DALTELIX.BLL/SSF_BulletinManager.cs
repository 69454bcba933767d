/*
 * A static business-layer facade for bulletins. Every member except GetAllSSF_BulletinByTop
 * forwards its arguments unchanged to SSF_BulletinService and returns that result.
 * GetAllSSF_BulletinByTop turns a count string into a query fragment before it calls the service.
 */
using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_BulletinManager
    {
        #region SSF_Bulletin

        public static SSF_Bulletin AddSSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            return SSF_BulletinService.AddSSF_Bulletin(sSF_Bulletin);
        }

        public static void DeleteSSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            SSF_BulletinService.DeleteSSF_Bulletin(sSF_Bulletin);
        }

        public static void DeleteSSF_BulletinById(int id)
        {
            SSF_BulletinService.DeleteSSF_BulletinById(id);
        }

        public static int ModifySSF_Bulletin(SSF_Bulletin sSF_Bulletin)
        {
            return SSF_BulletinService.ModifySSF_Bulletin(sSF_Bulletin);
        }

        public static IList<SSF_Bulletin> GetAllSSF_Bulletins()
        {
            return SSF_BulletinService.GetAllSSF_Bulletins();
        }

        public static IList<SSF_Bulletin> GetAllSSF_BulletinsTop()
        {
            return SSF_BulletinService.GetAllSSF_BulletinsTop();
        }
        public static SSF_Bulletin GetSSF_BulletinById(int id)
        {
            return SSF_BulletinService.GetSSF_BulletinById(id);
        }

        /// <summary>
        /// The string goes to the service exactly as given. GetAllSSF_BulletinByTop builds it from
        /// a number, so prefer that method when the count comes from input.
        /// </summary>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinByDefault(string top)
        {
            return SSF_BulletinService.GetAllSSF_BulletinByDefault(top);
        }




        /// <summary>
        /// Paging is done by the service. It receives the page number and the page size in show as
        /// they are passed in.
        /// </summary>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinList(int currentpage, int show)
        {
            return SSF_BulletinService.GetAllSSF_BulletinList(currentpage, show);
        }

        public static int GetPageCount(int show)
        {
            return SSF_BulletinService.GetPageCount(show);
        }

        /// <summary>
        /// 最新公告
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinByTop(string top)
        {
            int topCount;
            // If the parse fails, topCount is left at 0. For example, "abc" produces the fragment
            // " top 0 ".
            int.TryParse(top, out topCount);
            // Concatenating the parsed int, rather than the raw text, means only digits reach the
            // fragment. For example, "5" becomes " top 5 ".
            return SSF_BulletinService.GetAllSSF_BulletinByDefault(" top " + topCount + " ");
        }

        #endregion
    }
}
