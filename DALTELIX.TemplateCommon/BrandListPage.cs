/*
 * Supplies brand data to templates. One method puts the full brand list into a Velocity context
 * under "BrandList". The other two return an SSF_TempleteGeValue subclass with its INeedValue set:
 * either the brands found for a class-id string, or the given integer id passed straight back.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using DALTELIX.DAL;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class BrandListPage
    {
        /// <summary>
        /// 方法：获得品牌列表
        /// </summary>
        /// <param name="vcp"></param>
        /// <returns></returns>
        public static VelocityContext getBlandlist(VelocityContext vcp)
        {
            // The 'as' cast yields null if the manager returns something other than a
            // List<SSF_Brand>, and the template then sees a null BrandList.
            vcp.Put("BrandList", SSF_BrandManager.GetAllSSF_Brands() as List<SSF_Brand>);
            return vcp;
        }

        /// <summary>
        /// 方法： 获得指定品牌分类的ID列表
        /// </summary>
        /// <param name="brandIdList">品牌ID</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_BandListById(string brandIdList)
        {
            SSF_GetBandListValue brandtemp = new SSF_GetBandListValue();
            brandtemp.INeedValue = MakeClassService.GetAllSSF_BrandByClass(brandIdList) as List<SSF_Brand>;
            return brandtemp;
        }

        /// <summary>
        /// 方法：获得指定品牌的ID
        /// </summary>
        /// <param name="id">品牌ID</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_BandIdById(int id)
        {
            SSF_GetIntValues bid = new SSF_GetIntValues();
            bid.INeedValue = id;
            return bid;
        }
    }
}
