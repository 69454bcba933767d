/*
 * News categories from SSF_NewsTypeService: all categories, or one category by Id, with a second
 * method name for the same Id lookup.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 新闻分类业务逻辑，调用SSF_NewsTypeService
    /// </summary>
    public static class SSF_NewsTypeManager
    {
        public static IList<SSF_NewsType> GetAllSSF_NewsTypes()
        {
            return SSF_NewsTypeService.GetAllSSF_NewsTypes();
        }

        public static SSF_NewsType GetSSF_NewsTypeById(int id)
        {
            return SSF_NewsTypeService.GetSSF_NewsTypeById(id);
        }

        // LANNETRA_NewsType 名称 (DALTELIX.PageClass.NewsPublic 使用)
        public static SSF_NewsType GetLANNETRA_NewsTypeById(int id)
        {
            // Same call as GetSSF_NewsTypeById, so only the method name differs.
            return SSF_NewsTypeService.GetSSF_NewsTypeById(id);
        }
    }
}
