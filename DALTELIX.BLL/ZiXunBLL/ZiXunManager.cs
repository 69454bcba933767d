/*
 * Reads product consultations and reviews by product number through ZiXunService. It looks up
 * shipping prices by scanning every post type for a fixed type name.
 */
using System.Collections.Generic;



using DALTELIX.DAL.ZiXunDAL;

using DALTELIX.Models;

namespace DALTELIX.BLL.ZiXunBLL
{
    public static class ZiXunManager
    {
        /// <summary>
        /// 根据产品编号取得咨询列表
        /// </summary>
        /// <param name="number">产品编号</param>
        /// <returns>咨询列表</returns>
        public static IList<SSF_Consultation> GetConsultations(string number)
        {
            return ZiXunService.GetConsultation(number);
        }
        /// <summary>
        /// 根据产品编号得到评论数
        /// </summary>
        /// <param name="number">产品编号</param>
        /// <returns>产品评论数</returns>
        public static int GetReviewCountByProNumber(string number)
        {
            // Loads the whole review list only to return its Count, so a product with no reviews
            // gives 0.
            List<SSF_ProReview> lst_rev = ZiXunService.GetProReviewByProNumber(number) as List<SSF_ProReview>;
            return lst_rev.Count;
        }
        /// <summary>
        /// 获取EMS 价格
        /// </summary>
        /// <returns></returns>
        public static decimal GetMoneyByEMS()
        {
            List<SSF_PostType> lstpost = SSF_PostTypeManager.GetAllSSF_PostTypes() as List<SSF_PostType>;
            // Returns the STMoney of the first post type whose TypeName is exactly "EMS特宽专递". With
            // no match the result is 0, which callers cannot tell apart from a zero price.
            foreach (SSF_PostType post in lstpost)
            {
                if (post.TypeName == "EMS特宽专递")
                {
                    return post.STMoney;
                }
            }
            return new decimal(0);
        }


        /// <summary>
        /// 获取快递 价格
        /// </summary>
        /// <returns></returns>
        public static decimal GetMoneyByKD()
        {
            List<SSF_PostType> lstpost = SSF_PostTypeManager.GetAllSSF_PostTypes() as List<SSF_PostType>;
            // Uses the same scan and zero fallback as GetMoneyByEMS, matching the name "快递".
            foreach (SSF_PostType post in lstpost)
            {
                if (post.TypeName == "快递")
                {
                    return post.STMoney;
                }
            }
            return new decimal(0);
        }
    }
}
