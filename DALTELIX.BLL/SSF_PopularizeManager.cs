/*
 * Gives the business layer access to referral records, which link a recommending user to a
 * recommended user, by calling DALTELIX.DAL.SSF_PopularizeService for each operation. Records can
 * be looked up by the recommender, by the recommended user, or by both. A paged search and a count
 * take the same filters so a pager can use them together. No state is kept here.
 */
using System.Collections.Generic;

namespace DALTELIX.BLL
{
    #region SSF_PopularizeManager

    /// <summary>
    /// SSF_PopularizeManager
    /// </summary>
    public static class SSF_PopularizeManager
    {
        #region 常规操作

        /// <summary>
        /// 向数据库里插入一条新的记录
        /// </summary>
        public static DALTELIX.Models.SSF_Popularize AddSSF_Popularize(DALTELIX.Models.SSF_Popularize sSF_Popularize)
        {
            return DALTELIX.DAL.SSF_PopularizeService.AddSSF_Popularize(sSF_Popularize);
        }

        /// <summary>
        /// 从数据库里删除一条记录
        /// </summary>
        public static void DeleteSSF_Popularize(DALTELIX.Models.SSF_Popularize sSF_Popularize)
        {
            DALTELIX.DAL.SSF_PopularizeService.DeleteSSF_Popularize(sSF_Popularize);
        }

        /// <summary>
        /// 从数据库里根据id删除一条记录
        /// </summary>
        public static void DeleteSSF_PopularizeById(int id)
        {
            DALTELIX.DAL.SSF_PopularizeService.DeleteSSF_PopularizeById(id);
        }

        /// <summary>
        /// 修改数据库里的记录
        /// </summary>
        public static void ModifySSF_Popularize(DALTELIX.Models.SSF_Popularize sSF_Popularize)
        {
            DALTELIX.DAL.SSF_PopularizeService.ModifySSF_Popularize(sSF_Popularize);
        }

        /// <summary>
        /// 返回IList<model>
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Popularize> GetAllSSF_Popularizes()
        {
            return DALTELIX.DAL.SSF_PopularizeService.GetAllSSF_Popularizes();
        }

        /// <summary>
        /// 通过id，获取model
        /// </summary>
        public static DALTELIX.Models.SSF_Popularize GetSSF_PopularizeById(int id)
        {
            return DALTELIX.DAL.SSF_PopularizeService.GetSSF_PopularizeById(id);
        }

        /// <summary>
        /// 通过推荐人
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Popularize> GetPopularizeListByRecommend(string userid)
        {
            // Returns every record for the given recommender as a list, with no paging.
            return DALTELIX.DAL.SSF_PopularizeService.GetPopularizeListByRecommend(userid);
        }

        /// <summary>
        /// 通过被推荐人GetPopularizeListByRecommended
        /// </summary>
        public static DALTELIX.Models.SSF_Popularize GetPopularizeListByRecommended(string reuserid)
        {
            // Despite "List" in its name, this returns a single record. If several rows match, the
            // data layer decides which one comes back.
            return DALTELIX.DAL.SSF_PopularizeService.GetPopularizeListByRecommended(reuserid);
        }

        /// <summary>
        /// Matches both sides of the link at once, giving one record for a recommender and
        /// recommended-user pair.
        /// </summary>
        public static DALTELIX.Models.SSF_Popularize GetPopularizeListByRecommen (string userid, string reuserid)
        {
            return DALTELIX.DAL.SSF_PopularizeService.GetPopularizeListByRecommen(userid, reuserid);
        }

        /// <summary>
        /// ReUser and ReUsered filter the two sides of the referral; bt and et are passed on as raw
        /// strings, and their parsing and empty-value handling happen in the data layer.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Popularize> GetSSF_PopularizesBy(int currentpage, string ReUser, string ReUsered, string bt, string et)
        {
            return DALTELIX.DAL.SSF_PopularizeService.GetSSF_PopularizesBy(currentpage, ReUser, ReUsered, bt, et);
        }

        /// <summary>
        /// Takes the same four filters as GetSSF_PopularizesBy, without the page number; both
        /// should get identical values so the count matches the pages.
        /// </summary>
        public static int GetPageCount(string ReUser, string ReUsered, string bt, string et)
        {
            return DALTELIX.DAL.SSF_PopularizeService.GetPageCount(ReUser, ReUsered, bt, et);
        }
        #endregion
    }
    #endregion
}
