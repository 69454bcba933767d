/*
 * Static facade over SSF_GroupBuyService for group-buy records. Every method except GetGroupBuy
 * passes its arguments straight to the service method of the same name and returns that result
 * unchanged. The class keeps no state of its own. GetGroupBuy builds paging for a web control from
 * the full list that GetAllSSF_GroupBuys returns. Filtering, page-by-number queries and page
 * counts are left to the service.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 团购管理
    /// </summary>
    public static class SSF_GroupBuyManager
    {
        public static SSF_GroupBuy AddSSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            // Returns the service's result, not the argument object.
            return SSF_GroupBuyService.AddSSF_GroupBuy(sSF_GroupBuy);
        }

        public static void DeleteSSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            SSF_GroupBuyService.DeleteSSF_GroupBuy(sSF_GroupBuy);
        }

        public static void DeleteSSF_GroupBuyById(int id)
        {
            SSF_GroupBuyService.DeleteSSF_GroupBuyById(id);
        }

        public static int ModifySSF_GroupBuy(SSF_GroupBuy sSF_GroupBuy)
        {
            return SSF_GroupBuyService.ModifySSF_GroupBuy(sSF_GroupBuy);
        }

        /// <summary>
        /// 修改团购状态
        /// </summary>
        /// <param name="gid">id</param>
        /// <param name="state">状态</param>
        public static void ModifySSF_GroupBuyById(int gid, int state)
        {
            // Changes only the state of record gid. What each state value means is set outside
            // this class.
            SSF_GroupBuyService.ModifySSF_GroupBuyById(gid, state);
        }

        /// <summary>
        /// 查询所有团购商品
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuys()
        {
            return SSF_GroupBuyService.GetAllSSF_GroupBuys();
        }

        /// <summary>
        /// 查询所有可用的团购商品
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUse()
        {
            return SSF_GroupBuyService.GetAllSSF_GroupBuysByUse();
        }

        /// <summary>
        /// 查询所有可用的团购商品2商城团购
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUseTuanGou2()
        {
            return SSF_GroupBuyService.GetAllSSF_GroupBuysByUseTuanGou2();
        }

        /// <summary>
        /// 查询所有可用的团购商品3微信团购
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByUseTuanGou3()
        {
            return SSF_GroupBuyService.GetAllSSF_GroupBuysByUseTuanGou3();
        }

        public static List<SSF_GroupBuy> GetAllSSF_GroupBuysCody()
        {
            // Returns List rather than IList, so callers can use List members directly.
            return SSF_GroupBuyService.GetAllSSF_GroupBuysCody();
        }
        
        /// <summary>
        /// 通过团购ID查询团购信息
        /// </summary>
        /// <param name="id">团购ID</param>
        /// <returns></returns>
        public static SSF_GroupBuy GetSSF_GroupBuyById(int id)
        {
            return SSF_GroupBuyService.GetSSF_GroupBuyById(id);
        }

        /// <summary>
        /// 通过团购商品ID查询团购信息
        /// </summary>
        /// <param name="poid">团购商品ID</param>
        /// <returns></returns>
        public static SSF_GroupBuy GetSSF_GroupBuyById2(int poid)
        {
            // Looks up by product id poid, not by group-buy id as GetSSF_GroupBuyById does.
            return SSF_GroupBuyService.GetSSF_GroupBuyById2(poid);
        }

        /// <summary>
        /// Pages the whole list in memory. Each call loads every record through
        /// GetAllSSF_GroupBuys, and PagedDataSource then exposes only 30 of them. CurrentPageIndex
        /// is zero-based, so currentpage 0 shows records 0 to 29 and currentpage 2 shows records 60
        /// to 89.
        /// </summary>
        public static PagedDataSource GetGroupBuy(int currentpage)
        {
            PagedDataSource pds = new PagedDataSource();
            pds.DataSource = GetAllSSF_GroupBuys();
            pds.AllowPaging = true;
            pds.PageSize = 30;
            pds.CurrentPageIndex = currentpage;
            return pds;
        }

        /// <summary>
        /// 查询产品是否有相关的团购
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_GroupBuy> GetSSF_GroupBuyByProId(int proId)
        {
            // Returns a List, since one product may have several group buys.
            // GetSSF_GroupBuyByProIdSta takes the same product id.
            return SSF_GroupBuyService.GetSSF_GroupBuyByProId(proId);
        }

        public static List<SSF_GroupBuy> GetSSF_GroupBuyByProIdSta(int proId)
        {
            return SSF_GroupBuyService.GetSSF_GroupBuyByProIdSta(proId);
        }
        /// <summary>
        /// 根据删除的状态查询
        /// </summary>
        /// <param name="State"></param>
        /// <returns>团购</returns>
        public static SSF_GroupBuy GetSSF_GroupBuyByIdState(int State)
        {
            // Returns a single record, not a list, for the given state. Which record comes back
            // when several match is decided by the service.
            return SSF_GroupBuyService.GetSSF_GroupBuyByIdState(State);
        }

        public static IList<SSF_GroupBuy> GetAllSSF_GroupBuysByPage(int currentpage)
        {
            // Paging here happens in the service, so its page size and index base are not tied to
            // GetGroupBuy's 30 per page.
            return SSF_GroupBuyService.GetAllSSF_GroupBuysByPage(currentpage);
        }

        public static int GetPageCount()
        {
            // Meant to be read together with GetAllSSF_GroupBuysByPage. The count comes from the
            // service as is.
            return SSF_GroupBuyService.GetPageCount();
        }

        public static IList<SSF_GroupBuy> GetSSF_GroupBuyByCount(int count)
        {
            // count is passed through unchanged. How many records come back is decided by the
            // service.
            return SSF_GroupBuyService.GetSSF_GroupBuyByCount(count);
        }
    }
}
