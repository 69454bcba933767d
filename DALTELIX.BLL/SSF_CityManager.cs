/*
 * City lookups forwarded to SSF_CityService: all cities, the cities under a province code, or one
 * city by its code.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 城市业务
    /// </summary>
    public static class SSF_CityManager
    {
        /// <summary>
        /// 获取所有SSF_Cities
        /// </summary>
        public static IList<SSF_City> GetAllSSF_Cities()
        {
            return SSF_CityService.GetAllSSF_Cities();
        }

        /// <summary>
        /// 根据省份码获取其下的城市
        /// </summary>
        /// <param name="pid">省份码</param>
        public static IList<SSF_City> GetCitiesByProvince(string pid)
        {
            // pid is a province code string, and the matching cities come back exactly as the
            // service returns them.
            return SSF_CityService.GetCitiesByProvince(pid);
        }

        /// <summary>
        /// 根据城市码获取实体
        /// </summary>
        /// <param name="code">城市码</param>
        public static SSF_City GetSSF_CityByCode(string code)
        {
            return SSF_CityService.GetSSF_CityByCode(code);
        }
    }
}
