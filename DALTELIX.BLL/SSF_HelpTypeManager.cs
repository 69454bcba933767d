/*
 * Help categories from SSF_HelpTypeService: all categories, the list the help menu uses, or one
 * category by Id.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 帮助分类业务逻辑，调用SSF_HelpTypeService
    /// </summary>
    public static class SSF_HelpTypeManager
    {
        public static IList<SSF_HelpType> GetAllSSF_HelpTypes()
        {
            return SSF_HelpTypeService.GetAllSSF_HelpTypes();
        }

        /// <summary>
        /// 帮助菜单使用的分类列表
        /// </summary>
        public static IList<SSF_HelpType> GetAllSSF_HelpTypesList()
        {
            // This is its own service call, separate from GetAllSSF_HelpTypes above.
            return SSF_HelpTypeService.GetAllSSF_HelpTypesList();
        }

        public static SSF_HelpType GetSSF_HelpTypeById(int id)
        {
            return SSF_HelpTypeService.GetSSF_HelpTypeById(id);
        }
    }
}
