/*
 * Forwards modify and single-record reads of the promotion commission settings to
 * SSF_SetPopularizeService unchanged; there is no add or delete here.
 */
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 推广提成设置业务
    /// </summary>
    public static class SSF_SetPopularizeManager
    {
        /// <summary>
        /// 修改SSF_SetPopularize
        /// </summary>
        public static void ModifySSF_SetPopularize(SSF_SetPopularize sSF_SetPopularize)
        {
            SSF_SetPopularizeService.ModifySSF_SetPopularize(sSF_SetPopularize);
        }

        /// <summary>
        /// 根据id获取单个SSF_SetPopularize
        /// </summary>
        public static SSF_SetPopularize GetSSF_SetPopularizeById(int id)
        {
            // Whatever the service returns for an unknown id is passed back to the caller
            // unchanged.
            return SSF_SetPopularizeService.GetSSF_SetPopularizeById(id);
        }
    }
}
