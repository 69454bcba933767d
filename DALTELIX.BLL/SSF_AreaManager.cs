/*
 * Area (county/district) lookups, each forwarded unchanged to SSF_AreaService: all areas, the
 * areas under a city code, or one area by its code.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 地区(县/区)业务
    /// </summary>
    public static class SSF_AreaManager
    {
        /// <summary>
        /// 获取所有SSF_Areas
        /// </summary>
        public static IList<SSF_Area> GetAllSSF_Areas()
        {
            return SSF_AreaService.GetAllSSF_Areas();
        }

        /// <summary>
        /// 根据城市码获取其下的地区
        /// </summary>
        /// <param name="cid">城市码</param>
        public static IList<SSF_Area> GetAreasByCity(string cid)
        {
            // The city code is passed as a string, not as an int Id.
            return SSF_AreaService.GetAreasByCity(cid);
        }

        /// <summary>
        /// 根据地区码获取实体
        /// </summary>
        /// <param name="code">地区码</param>
        public static SSF_Area GetSSF_AreaByCode(string code)
        {
            return SSF_AreaService.GetSSF_AreaByCode(code);
        }
    }
}
