/*
 * Logistics-company business layer over SSF_LogisticsCompanyService that adds and modifies
 * companies, lists them in full or one page of 30 at a time, lists them for selection, and looks
 * them up by Id or by contact name. The paged overload and GetPageCount work together, with page
 * numbers running up to the count that GetPageCount returns.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 物流公司业务类,调用SSF_LogisticsCompanyService
    /// </summary>
    public static class SSF_LogisticsCompanyManager
    {
        #region SSF_LogisticsCompany

        public static SSF_LogisticsCompany AddSSF_LogisticsCompany(SSF_LogisticsCompany sSF_LogisticsCompany)
        {
            return SSF_LogisticsCompanyService.AddSSF_LogisticsCompany(sSF_LogisticsCompany);
        }

        public static void ModifySSF_LogisticsCompany(SSF_LogisticsCompany sSF_LogisticsCompany)
        {
            SSF_LogisticsCompanyService.ModifySSF_LogisticsCompany(sSF_LogisticsCompany);
        }

        /// <summary>
        /// 获得全部物流公司信息
        /// </summary>
        public static IList<SSF_LogisticsCompany> GetAllSSF_LogisticsCompanies()
        {
            return SSF_LogisticsCompanyService.GetAllSSF_LogisticsCompanies();
        }

        /// <summary>
        /// 分页获得物流公司信息,每页30条
        /// </summary>
        public static IList<SSF_LogisticsCompany> GetAllSSF_LogisticsCompanies(int page)
        {
            // This overload of GetAllSSF_LogisticsCompanies calls the service's ByPage method, so
            // the int argument alone decides between the full list and one page.
            return SSF_LogisticsCompanyService.GetSSF_LogisticsCompanyByPage(page);
        }

        /// <summary>
        /// 获取物流公司列表
        /// </summary>
        public static IList<SSF_LogisticsCompany> GetSSF_LogisticsCompanies()
        {
            // A separate service call from GetAllSSF_LogisticsCompanies, used for the company
            // list.
            return SSF_LogisticsCompanyService.GetSSF_LogisticsCompanies();
        }

        public static SSF_LogisticsCompany GetSSF_LogisticsCompanyById(int id)
        {
            return SSF_LogisticsCompanyService.GetSSF_LogisticsCompanyById(id);
        }

        /// <summary>
        /// 根据LinkMan获得物流公司信息
        /// </summary>
        public static SSF_LogisticsCompany GetSSF_LogisticsCompanyByLinkMan(string link)
        {
            // link is the LinkMan value, and the result is one company, not a list.
            return SSF_LogisticsCompanyService.GetSSF_LogisticsCompanyByLinkMan(link);
        }

        /// <summary>
        /// 获得总页数
        /// </summary>
        public static int GetPageCount()
        {
            return SSF_LogisticsCompanyService.GetPageCount();
        }

        #endregion
    }
}
