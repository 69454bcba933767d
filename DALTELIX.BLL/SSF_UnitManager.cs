/*
 * Looks up a product unit through SSF_UnitService after parsing the text id into an int.
 */
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 商品单位业务逻辑，调用SSF_UnitService
    /// </summary>
    public static class SSF_UnitManager
    {
        /// <summary>
        /// 根据单位Id取得单位。商品的单位(ProDW)是文本，不是Id时返回null
        /// </summary>
        public static SSF_Unit GetSSF_UnitById(string id)
        {
            int unitId;
            // Example: "5" queries unit 5, while a unit name or null returns null with no query.
            if (!int.TryParse(id, out unitId))
            {
                return null;
            }
            return SSF_UnitService.GetSSF_UnitById(unitId);
        }
    }
}
