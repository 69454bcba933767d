/*
 * Gets one category's price bands from SSF_PriceBandService by its int category Id and returns the
 * list exactly as the service gives it.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 分类价格区间业务类,调用SSF_PriceBandService
    /// </summary>
    public static class SSF_PriceBandManager
    {
        /// <summary>
        /// 根据分类获取价格区间列表,按价格从小到大
        /// </summary>
        public static IList<SSF_PriceBand> GetAllSSF_PriceBandByClass(int classId)
        {
            return SSF_PriceBandService.GetAllSSF_PriceBandByClass(classId);
        }
    }
}
