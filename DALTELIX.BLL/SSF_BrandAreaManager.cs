/*
 * Forwards brand area create, delete, modify and lookup calls to SSF_BrandAreaService. Only
 * deletion by Id does more than forward: it first runs the private order step for the row about to
 * be removed, then deletes that row.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_BrandAreaManager
    {
        public static SSF_BrandArea AddSSF_BrandArea(SSF_BrandArea sSF_BrandArea)
        {
            return SSF_BrandAreaService.AddSSF_BrandArea(sSF_BrandArea);
        }

        public static void DeleteSSF_BrandArea(SSF_BrandArea sSF_BrandArea)
        {
            SSF_BrandAreaService.DeleteSSF_BrandArea(sSF_BrandArea);
        }

        public static void DeleteSSF_BrandAreaById(int id)
        {
            // This runs before the delete because the order step loads this row to read its
            // OrderId, which cannot be fetched once the row is gone.
            UpdateSSF_BrandAreaOrderId(id);
            SSF_BrandAreaService.DeleteSSF_BrandAreaById(id);
        }

        /// <summary>
        /// 上移下移时修改当前排序值
        /// </summary>
        /// <param name="id">要修改的Id</param>
        private static void UpdateSSF_BrandAreaOrderId(int id)
        {
            SSF_BrandArea ba = GetSSF_BrandAreaById(id);
            List<SSF_BrandArea> bas = SSF_BrandAreaService.GetSSF_BrandAreaByOrderId(ba.OrderId) as List<SSF_BrandArea>;
            // Each Id the service returns for this OrderId is passed to UpdateSSF_BrandAreaById
            // one at a time. An empty result simply leaves the loop with nothing to do.
            foreach (SSF_BrandArea t in bas)
            {
                SSF_BrandAreaService.UpdateSSF_BrandAreaById(t.Id);
            }
        }

        public static void ModifySSF_BrandArea(SSF_BrandArea sSF_BrandArea)
        {
            SSF_BrandAreaService.ModifySSF_BrandArea(sSF_BrandArea);
        }

        public static IList<SSF_BrandArea> GetAllSSF_BrandAreas()
        {
            return SSF_BrandAreaService.GetAllSSF_BrandAreas();
        }

        public static SSF_BrandArea GetSSF_BrandAreaById(int id)
        {
            return SSF_BrandAreaService.GetSSF_BrandAreaById(id);
        }

        /// <summary>
        /// 得到类型中排序值最大的
        /// </summary>
        /// <returns></returns>
        public static SSF_BrandArea GetMaxOrderInSSF_BrandArea()
        {
            return SSF_BrandAreaService.GetMaxOrderInSSF_BrandArea();
        }
    }
}
