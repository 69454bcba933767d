/*
 * Static facade for gifts. Create, delete, update and lookup calls go straight to SSF_GiftService.
 * GetGiftList pages the full gift list in memory. GetMemDj filters member levels from
 * SSF_MemberDJManager for the gift admin page.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Web.UI.WebControls;
using System.Web; 

namespace DALTELIX.BLL
{
    public static class SSF_GiftManager
    {
        #region SSF_Gift

        public static SSF_Gift AddSSF_Gift(SSF_Gift sSF_Gift)
        {
            return SSF_GiftService.AddSSF_Gift(sSF_Gift);
        }

        public static void DeleteSSF_Gift(SSF_Gift sSF_Gift)
        {
            SSF_GiftService.DeleteSSF_Gift(sSF_Gift);
        }

        public static void DeleteSSF_GiftById(int id)
        {
            SSF_GiftService.DeleteSSF_GiftById(id);
        }

        public static int ModifySSF_Gift(SSF_Gift sSF_Gift)
        {
            return SSF_GiftService.ModifySSF_Gift(sSF_Gift);
        }

        public static IList<SSF_Gift> GetAllSSF_Gifts()
        {
            return SSF_GiftService.GetAllSSF_Gifts();
        }

        public static SSF_Gift GetSSF_GiftById(int id)
        {
            return SSF_GiftService.GetSSF_GiftById(id);
        }

        /// <summary>
        /// All gifts are loaded first, and PagedDataSource then exposes one slice of them.
        /// </summary>
        public static PagedDataSource GetGiftList(int currentpage)
        {
            PagedDataSource pageds = new PagedDataSource();
            pageds.DataSource = SSF_GiftService.GetAllSSF_Gifts();
            pageds.AllowPaging = true;
            // With 30 per page, 65 gifts give 3 pages. CurrentPageIndex is zero-based, so index 2
            // holds the last 5.
            pageds.PageSize = 30;
            pageds.CurrentPageIndex = currentpage;
            return pageds;
        }

        /// <summary>
        /// 赠品管理页面使用的会员级别
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_MemberDJ> GetMemDj()
        {
            List<SSF_MemberDJ> list = SSF_MemberDJManager.GetAllSSF_MemberDJs() as List<SSF_MemberDJ>;
            List<SSF_MemberDJ> listdj = new List<SSF_MemberDJ>();
            // An empty level list returns null rather than an empty list, so callers must check
            // for null.
            if (list.Count > 0)
            {
                foreach (SSF_MemberDJ dj in list)
                {
                    if (dj != null)
                    {
                        // Only levels whose IsTS is 0 are kept. Levels with any other IsTS value
                        // are left out of the gift page list.
                        if (dj.IsTS == 0)
                        {
                            listdj.Add(dj);
                        }
                    }
                    else
                    {
                        listdj = null;
                    }
                }
            }
            else
            {
                listdj = null;
            }
            return listdj;
        }
        public static IList<SSF_Gift> GetAllSSF_GiftsByPage(int currentpage)
        {
            return SSF_GiftService.GetAllSSF_GiftsByPage(currentpage);
        }
        public static int GetPageCount()
        {
            return SSF_GiftService.GetPageCount();
        }
        #endregion
    }
}
