/*
 * Product reviews are stored through LANNETRA_ProReviewService. Deleting a review by id also
 * deletes its replies through SSF_ProReviewReplayManager. IsUserReviewOk decides whether a user
 * may post a review by checking the user's cart rows against their orders' EndState. Paging and
 * count queries take a state or a user and product number and forward them.
 */
using System;
using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Static business-layer entry point for product reviews; most members pass straight through to
    /// LANNETRA_ProReviewService, which does the storage work.
    /// </summary>
    public static class SSF_ProReviewManager
    {
        #region SSF_ProReview

        public static SSF_ProReview AddSSF_ProReview(SSF_ProReview sSF_ProReview)
        {
            return LANNETRA_ProReviewService.AddLANNETRA_ProReview(sSF_ProReview);
        }

        public static void DeleteSSF_ProReview(SSF_ProReview sSF_ProReview)
        {
            LANNETRA_ProReviewService.DeleteLANNETRA_ProReview(sSF_ProReview);
        }

        /// <summary>
        /// The review is deleted first, and then its replies. DeleteReplies looks replies up by the
        /// review id alone, so it does not need the review row.
        /// </summary>
        public static void DeleteSSF_ProReviewById(long id)
        {
            LANNETRA_ProReviewService.DeleteLANNETRA_ProReviewById(id);
            DeleteReplies(id);
        }

        /// <summary>
        /// 删除评论后级联删除对应的回复
        /// </summary>
        /// <param name="id"></param>
        private static void DeleteReplies(long id)
        {
            // The long id is narrowed with Convert.ToInt32. Ids above int.MaxValue throw
            // OverflowException.
            List<SSF_ProReviewReplay> replist = SSF_ProReviewReplayManager.GetSSF_ProReviewReplayByReviewId(Convert.ToInt32(id)) as List<SSF_ProReviewReplay>;
            if (replist.Count > 0)
            {
                foreach (SSF_ProReviewReplay rep in replist)
                {
                    SSF_ProReviewReplayManager.DeleteSSF_ProReviewReplayById(rep.Id);
                }
            }
        }

        public static void ModifySSF_ProReview(SSF_ProReview sSF_ProReview)
        {
            LANNETRA_ProReviewService.ModifyLANNETRA_ProReview(sSF_ProReview);
        }

        public static IList<SSF_ProReview> GetAllSSF_ProReviews()
        {
            return LANNETRA_ProReviewService.GetAllLANNETRA_ProReviews();
        }

        public static IList<SSF_ProReview> GetSSF_ProReviewsByProNumber(string ProNumber)
        {
            return LANNETRA_ProReviewService.GetLANNETRA_ProReviewsByProNumber(ProNumber);
        }

        public static SSF_ProReview GetSSF_ProReviewById(long id)
        {
            return LANNETRA_ProReviewService.GetLANNETRA_ProReviewById(id);
        }

        /// <summary>
        /// Builds a comma-separated id string that always begins with "0", so it is never empty.
        /// For example, replies with ReviewId 5 and 9 give "0,5,9".
        /// </summary>
        private static string GetNewProReply(IList<SSF_ProReviewReplay> proreviewreply)
        {
            string newreviewid = "0";
            for (int i = 0; i < proreviewreply.Count; i++)
            {
                newreviewid = newreviewid + "," + proreviewreply[i].ReviewId.ToString();
            }
            return newreviewid;
        }

        public static IList<SSF_ProReview> GetAllSSF_ProReviewByProNumber(string ProNumber)
        {
            return LANNETRA_ProReviewService.GetAllLANNETRA_ProReviewByProNumber(ProNumber);
        }

        /// <summary>
        /// 根据用户和商品编号判断用户是否购买过产品后可发表评论
        /// </summary>
        /// <param name="userId">用户编号</param>
        /// <param name="pronum">产品编号</param>
        /// <returns></returns>
        public static bool IsUserReviewOk(string userId, string pronum)
        {
            bool reval = false;
            // Empty userId or pronum returns false without any lookup.
            if (userId != "" && pronum != "")
            {
                List<SSF_ShopCart> shopcartlist = SSF_ShopCartManager.GetAllSSF_ShopCartsByUserId(userId) as List<SSF_ShopCart>;
                foreach (SSF_ShopCart shopcart in shopcartlist)
                {
                    // Only cart rows for this product that are linked to an order, with OderFormId
                    // neither "" nor "0", are checked.
                    if (shopcart.ProNumber == pronum && shopcart.OderFormId != "" && shopcart.OderFormId != "0")
                    {
                        SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(shopcart.OderFormId);
                        // An order counts only if it exists, has a non-zero Id and has EndState 1.
                        // The first such order ends the loop with true.
                        if (order != null && order.Id != 0 && order.EndState == 1)
                        {
                            reval = true;
                            break;
                        }
                    }
                }
            }
            return reval;
        }


        public static IList<SSF_ProReview> GetProReviewListByPage(int currentpage, int state)
        {
            return LANNETRA_ProReviewService.GetProReviewListByPage(currentpage, state);
        }

        public static int GetPageCount(int state)
        {
            return LANNETRA_ProReviewService.GetPageCount(state);
        }
        /// <summary>
        /// 获取会员对该商品的评价数，0，无评价记录
        /// </summary>
        /// <param name="userid">用户编号</param>
        /// <param name="pronum">商品编号</param>
        /// <returns></returns>
        public static int GetProReview(string userid, string pronum)
        {
            // The number returned is the count of reviews by this user for this product. Zero
            // means none.
            return LANNETRA_ProReviewService.GetProReview(userid, pronum);
        }

        // LANNETRA_ProReview 名称 (Admin/alvedor/Content/PlShow 使用)
        public static SSF_ProReview GetLANNETRA_ProReviewById(long id)
        {
            // Makes the same service call as GetSSF_ProReviewById.
            return LANNETRA_ProReviewService.GetLANNETRA_ProReviewById(id);
        }

        public static void ModifyLANNETRA_ProReview(SSF_ProReview sSF_ProReview)
        {
            // Makes the same service call as ModifySSF_ProReview.
            LANNETRA_ProReviewService.ModifyLANNETRA_ProReview(sSF_ProReview);
        }
        #endregion
    }
}
