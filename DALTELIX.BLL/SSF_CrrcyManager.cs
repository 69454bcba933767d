/*
 * Currency lookups forwarded unchanged to SSF_CrrcyService: every currency, or one currency by its
 * int Id.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 币种业务
    /// </summary>
    public static class SSF_CrrcyManager
    {
        /// <summary>
        /// 获取所有SSF_Crrcies
        /// </summary>
        public static IList<SSF_Crrcy> GetAllSSF_Crrcies()
        {
            return SSF_CrrcyService.GetAllSSF_Crrcies();
        }

        /// <summary>
        /// 根据id获取单个SSF_Crrcy
        /// </summary>
        public static SSF_Crrcy GetSSF_CrrcyById(int id)
        {
            // Returns whatever the service gives for an unknown Id, with no check here.
            return SSF_CrrcyService.GetSSF_CrrcyById(id);
        }
    }
}
