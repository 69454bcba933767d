/*
 * Freight templates through SSF_PostTemplateService: add, modify, list all, fetch by Id, and page
 * 30 at a time. The template type comes from the SSF_Model namespace, unlike the DALTELIX.Models
 * types in the other managers.
 */
using System.Collections.Generic;
using SSF_Model;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 运费模板业务类,调用SSF_PostTemplateService
    /// </summary>
    public static class SSF_PostTemplateManager
    {
        #region SSF_PostTemplate

        public static SSF_PostTemplate AddSSF_PostTemplate(SSF_PostTemplate sSF_PostTemplate)
        {
            return SSF_PostTemplateService.AddSSF_PostTemplate(sSF_PostTemplate);
        }

        public static void ModifySSF_PostTemplate(SSF_PostTemplate sSF_PostTemplate)
        {
            // Nothing is returned, so a caller cannot see the affected row count here.
            SSF_PostTemplateService.ModifySSF_PostTemplate(sSF_PostTemplate);
        }

        public static IList<SSF_PostTemplate> GetAllSSF_PostTemplates()
        {
            return SSF_PostTemplateService.GetAllSSF_PostTemplates();
        }

        public static SSF_PostTemplate GetSSF_PostTemplateById(int id)
        {
            return SSF_PostTemplateService.GetSSF_PostTemplateById(id);
        }

        /// <summary>
        /// 当前分页查询,每页30条
        /// </summary>
        public static IList<SSF_PostTemplate> GetAllSSF_PostTemplateList(int currentpage)
        {
            // Pair this with GetPageCount below to bound currentpage.
            return SSF_PostTemplateService.GetAllSSF_PostTemplateList(currentpage);
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public static int GetPageCount()
        {
            return SSF_PostTemplateService.GetPageCount();
        }

        #endregion
    }
}
