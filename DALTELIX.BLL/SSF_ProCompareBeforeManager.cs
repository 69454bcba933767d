/*
 * Fetches a product's comparison data, meaning its information together with its detail
 * parameters, from SSF_ProCompareBeforeService by product Id.
 */
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品比较业务类,调用SSF_ProCompareBeforeService
    /// </summary>
    public static class SSF_ProCompareBeforeManager
    {
        /// <summary>
        /// 根据商品Id获取比较用的商品信息及详细参数
        /// </summary>
        public static SSF_ProCompareBefore getCompareById(int id)
        {
            return SSF_ProCompareBeforeService.getCompareById(id);
        }
    }
}
