/*
 * Builds the NVelocity context for each front-end page. Every public method calls
 * GetVelocityContext. That method puts in MasterRoot and the page parameters, adds the shared
 * entries from PublicVelocityContextClass, and then, for each block name in the list, sets
 * paramter.PageInfo and lets returnTransfer add that block's data. The news variant also puts the
 * news id in after all of this. The page methods differ only in name, apart from the news one, so
 * adding a page type means adding one more delegating method.
 */
using System.Collections.Generic;
using NVelocity;
using DALTELIX.Models;
using DALTELIX.TemplateCommon;

namespace DALTELIX.CreateTemplate
{
    /// <summary>
    /// 前台各页的模板上下文。list 为 PublicMethodClass.GetModelBorder 给出的该页模板用到的区块
    /// </summary>
    public static class MakePageRoot
    {
        /// <summary>
        /// 各页共用:$MasterRoot(模板标签 $MasterRoot.BeforeParamMethod("..."))、$TempleteParamter(页面参数)、
        /// gg.xml 中 indexFace 列出的广告,再按每个区块(PageInfo)放入它的数据
        /// </summary>
        private static VelocityContext GetVelocityContext(SSF_TempleteParamter paramter, List<string> list)
        {
            // A new context is made on every call, so nothing carries over from one page render to
            // the next.
            VelocityContext vcp = new VelocityContext();
            vcp.Put("MasterRoot", new MasterRoot());
            vcp.Put("TempleteParamter", paramter);
            // The shared entries go in after MasterRoot and TempleteParamter, and block data goes
            // in after that. A later Put with the same key replaces an earlier one, so this order
            // decides which value wins.
            vcp = PublicVelocityContextClass.GetPublicVelocityContextPart(vcp);
            foreach (string block in list)
            {
                // This changes the caller's parameter object: after the loop, PageInfo holds the
                // last block name. With an empty list, PageInfo is left unchanged and only the
                // shared entries are present. A block name listed twice is processed twice.
                paramter.PageInfo = block;
                // The returned context replaces vcp, so each block works on the context the
                // previous block returned.
                vcp = PublicVelocityContextClass.returnTransfer(vcp, paramter);
            }
            return vcp;
        }

        /// <summary>首页</summary>
        public static VelocityContext GetDefaultVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>分类页</summary>
        public static VelocityContext GetProClassVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>商品详细页</summary>
        public static VelocityContext GetProductVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>所有分类</summary>
        public static VelocityContext GetAllClassVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>品牌列表</summary>
        public static VelocityContext GetBlandListVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>促销活动</summary>
        public static VelocityContext GetCxActivityVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>友情链接</summary>
        public static VelocityContext GetFriengLinkVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>帮助详细</summary>
        public static VelocityContext GetHelpVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>帮助列表</summary>
        public static VelocityContext GetHelpListVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>积分换券</summary>
        public static VelocityContext GetIntegralToCouponVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>积分换礼</summary>
        public static VelocityContext GetIntegralToGiftVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>新闻详细(newsId 为新闻 Id)与新闻列表(newsId 为 0),newsId 放在 $NewsId</summary>
        public static VelocityContext GetNewsVelocityContext(SSF_TempleteParamter paramter, List<string> list, int newsId)
        {
            // The block data is built first. NewsId is put in last, so it overrides any NewsId a
            // block may have set. The list page passes 0.
            VelocityContext vcp = GetVelocityContext(paramter, list);
            vcp.Put("NewsId", newsId);
            return vcp;
        }

        /// <summary>品牌专区</summary>
        public static VelocityContext GetProBrandVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>搭配销售</summary>
        public static VelocityContext GetProCollocationVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>商品对比(对比的商品在 paramter.ProIdList)</summary>
        public static VelocityContext GetProductCompareVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>团购</summary>
        public static VelocityContext GetProGroupBuyVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>推荐商品(排序商品页)</summary>
        public static VelocityContext GetProRecommendVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }

        /// <summary>秒杀</summary>
        public static VelocityContext GetSecKillVelocityContext(SSF_TempleteParamter paramter, List<string> list) { return GetVelocityContext(paramter, list); }
    }
}
