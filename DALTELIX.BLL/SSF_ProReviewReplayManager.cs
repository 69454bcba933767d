/*
 * Replies to product reviews through SSF_ProReviewReplayService: delete a reply by Id, list a
 * review's replies, and a second set of method names that fetch, list and modify replies through
 * the same service calls.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品评论回复业务逻辑，调用SSF_ProReviewReplayService
    /// </summary>
    public static class SSF_ProReviewReplayManager
    {
        /// <summary>
        /// Reply Ids are long while review Ids are int, matching the service's signatures.
        /// </summary>
        public static void DeleteSSF_ProReviewReplayById(long id)
        {
            SSF_ProReviewReplayService.DeleteSSF_ProReviewReplayById(id);
        }

        /// <summary>
        /// 某评论的全部回复，按回复时间排序
        /// </summary>
        public static IList<SSF_ProReviewReplay> GetSSF_ProReviewReplayByReviewId(int reviewId)
        {
            return SSF_ProReviewReplayService.GetSSF_ProReviewReplayByReviewId(reviewId);
        }

        #region LANNETRA_ProReviewReplay (Admin/alvedor/Content/PlShow 使用的名称)

        public static SSF_ProReviewReplay GetLANNETRA_ProReviewReplayById(long id)
        {
            return SSF_ProReviewReplayService.GetSSF_ProReviewReplayById(id);
        }

        /// <summary>
        /// Same call as GetSSF_ProReviewReplayByReviewId above.
        /// </summary>
        public static IList<SSF_ProReviewReplay> GetLANNETRA_ProReviewReplayByReviewId(int reviewId)
        {
            return SSF_ProReviewReplayService.GetSSF_ProReviewReplayByReviewId(reviewId);
        }

        public static void ModifyLANNETRA_ProReviewReplay(SSF_ProReviewReplay sSF_ProReviewReplay)
        {
            SSF_ProReviewReplayService.ModifySSF_ProReviewReplay(sSF_ProReviewReplay);
        }

        #endregion
    }
}
