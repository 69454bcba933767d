/*
 * Fills an NVelocity context for the all-categories page with a product-class list and four
 * recommendation lists, each stored under the same key it passes to TemplateUse.GetNewList. Both
 * methods write into the given context and return that same object.
 */
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.DAL;
using DALTELIX.Models;
using NVelocity;

namespace DALTELIX.TemplateCommon
{
    internal static class AllClassPage
    {
        public static VelocityContext getAllClassNav(VelocityContext vcp)
        {
            vcp.Put("secondProClassList", ClassPage.GetFirSSF_ProClass(0));
            return vcp;
        }

        public static VelocityContext getProductRecommend(VelocityContext vcp)
        {
            vcp.Put("ToNew", TemplateUse.GetProStandatChooies(TemplateUse.GetNewList("ToNew").ToList()));
            vcp.Put("ToGood", TemplateUse.GetProStandatChooies(TemplateUse.GetNewList("ToGood").ToList()));
            vcp.Put("ToHotX", TemplateUse.GetProStandatChooies(TemplateUse.GetNewList("ToHotX").ToList()));
            vcp.Put("ToHotP", TemplateUse.GetProStandatChooies(TemplateUse.GetNewList("ToHotP").ToList()));
            return vcp;
        }
    }
}
