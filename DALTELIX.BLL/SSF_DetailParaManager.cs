/*
 * Product detail parameters from SSF_DetailParaService: one parameter by Id, or all parameters
 * defined for a product type Id, each returned exactly as the service gives it.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品详细参数业务逻辑，调用SSF_DetailParaService
    /// </summary>
    public static class SSF_DetailParaManager
    {
        public static SSF_DetailPara GetSSF_DetailParaById(int id)
        {
            return SSF_DetailParaService.GetSSF_DetailParaById(id);
        }

        /// <summary>
        /// 取得某商品类型的详细参数
        /// </summary>
        public static IList<SSF_DetailPara> GetSSF_DetailParasByType(int typeid)
        {
            return SSF_DetailParaService.GetSSF_DetailParasByType(typeid);
        }
    }
}
