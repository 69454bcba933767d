/*
 * Records and queries promotion commissions by forwarding each call unchanged to
 * SSF_TCPopularizeService. Records are looked up from either side of a referral: the recommender
 * gets a list and a commission total, the recommended member a single record. The paged search and
 * its page count take the same four filters, so a caller passes identical values to both to keep
 * page numbers consistent.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 推广提成记录业务
    /// </summary>
    public static class SSF_TCPopularizeManager
    {
        /// <summary>
        /// 添加SSF_TCPopularize
        /// </summary>
        public static SSF_TCPopularize AddSSF_TCPopularize(SSF_TCPopularize sSF_TCPopularize)
        {
            return SSF_TCPopularizeService.AddSSF_TCPopularize(sSF_TCPopularize);
        }

        /// <summary>
        /// 修改SSF_TCPopularize
        /// </summary>
        public static void ModifySSF_TCPopularize(SSF_TCPopularize sSF_TCPopularize)
        {
            SSF_TCPopularizeService.ModifySSF_TCPopularize(sSF_TCPopularize);
        }

        /// <summary>
        /// 推荐人的提成记录
        /// </summary>
        /// <param name="userid">推荐人</param>
        public static IList<SSF_TCPopularize> GetPopularizeListByRecommend(string userid)
        {
            return SSF_TCPopularizeService.GetPopularizeListByRecommend(userid);
        }

        /// <summary>
        /// 被推荐人的提成记录
        /// </summary>
        /// <param name="reuserid">被推荐人</param>
        public static SSF_TCPopularize GetPopularizeListByRecommended(string reuserid)
        {
            // Returns a single record, not a list, so the recommended member is looked up as one
            // record here.
            return SSF_TCPopularizeService.GetPopularizeListByRecommended(reuserid);
        }

        /// <summary>
        /// 推荐人的提成合计
        /// </summary>
        /// <param name="userid">推荐人</param>
        public static string GetPopularizeListByRecommends(string userid)
        {
            // The total comes back as a string; parse it before arithmetic.
            return SSF_TCPopularizeService.GetPopularizeListByRecommends(userid);
        }

        /// <summary>
        /// 按条件分页获取提成记录
        /// </summary>
        public static IList<SSF_TCPopularize> GetSSF_TCPopularizesBy(int currentpage, string ReUser, string ReUsered, string bt, string et)
        {
            // bt and et are passed on as strings unchanged; any parsing is done by the service.
            return SSF_TCPopularizeService.GetSSF_TCPopularizesBy(currentpage, ReUser, ReUsered, bt, et);
        }

        /// <summary>
        /// 按条件取总页数
        /// </summary>
        public static int GetPageCount(string ReUser, string ReUsered, string bt, string et)
        {
            return SSF_TCPopularizeService.GetPageCount(ReUser, ReUsered, bt, et);
        }
    }
}
