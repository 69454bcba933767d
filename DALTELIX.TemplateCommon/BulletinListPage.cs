/*
 * Fills a Velocity context for a bulletin page with the product class navigation and four
 * recommended-product lists; each method returns the same context it was given.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;

namespace DALTELIX.TemplateCommon
{
    internal static class BulletinListPage
    {
        /// <summary>
        /// 获取父级产品分类的名称，几级分类交给前端判断
        /// </summary>
        /// <param name="vcp"></param>
        /// <returns></returns>
        public static VelocityContext getAllClassNav(VelocityContext vcp)
        {
            // ToList materializes the sequence, so the template receives a list rather than a
            // deferred query.
            vcp.Put("ChannelList", TemplateUse.GetCLassList("0").ToList());
            return vcp;
        }

        /// <summary>
        /// 方法： 获得推荐产品信息
        /// </summary>
        /// <param name="vcp"></param>
        /// <returns></returns>
        public static VelocityContext getProductRecommend(VelocityContext vcp)
        {
            // Each context key equals the string passed to GetNewList, so a template reads each
            // list under the same name that selects it.
            vcp.Put("ToNew", TemplateUse.GetNewList("ToNew").ToList());   //新品推荐                      
            vcp.Put("ToGood", TemplateUse.GetNewList("ToGood").ToList()); //精品推荐
            vcp.Put("ToHotX", TemplateUse.GetNewList("ToHotX").ToList()); //销售热点
            vcp.Put("ToHotP", TemplateUse.GetNewList("ToHotP").ToList()); //人气商品
            return vcp;
        }
    }
}
