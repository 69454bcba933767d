/*
 * Product tags from SSF_ProTagService: modify one, fetch one by Id, list every tag including the
 * four fixed marks, or list only the custom tags.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品标签业务逻辑，调用SSF_ProTagService
    /// </summary>
    public static class SSF_ProTagManager
    {
        public static void ModifySSF_ProTag(SSF_ProTag sSF_ProTag)
        {
            SSF_ProTagService.ModifySSF_ProTag(sSF_ProTag);
        }

        /// <summary>
        /// 全部标签，含Id 1-4 的四个商品标记
        /// </summary>
        public static IList<SSF_ProTag> GetAllSSF_ProTags()
        {
            return SSF_ProTagService.GetAllSSF_ProTags();
        }

        /// <summary>
        /// 自定义标签(Id大于4)
        /// </summary>
        public static IList<SSF_ProTag> GetAllSSF_ProTagss()
        {
            // A separate call from GetAllSSF_ProTags, and tags with Id 1-4 are not in this list.
            return SSF_ProTagService.GetAllSSF_ProTagss();
        }

        public static SSF_ProTag GetSSF_ProTagById(int id)
        {
            return SSF_ProTagService.GetSSF_ProTagById(id);
        }
    }
}
