/*
 * Deletes every template module of one template type (Begl) through SSF_ModelListService and
 * returns nothing.
 */
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 模版模块业务逻辑，调用SSF_ModelListService
    /// </summary>
    public static class SSF_ModelListManager
    {
        /// <summary>
        /// 删除某模版类型(Begl)下的全部模块
        /// </summary>
        public static void DeleteSSF_ModelListByBegl(int begl)
        {
            SSF_ModelListService.DeleteSSF_ModelListByBegl(begl);
        }
    }
}
