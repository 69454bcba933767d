using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Pass-through to LANNETRA_ProKindService, apart from the private order helper.
    /// </summary>
    public static class SSF_ProKindManager
    {
        public static SSF_ProKind AddSSF_ProKind(SSF_ProKind sSF_ProKind)
        {
            return LANNETRA_ProKindService.AddLANNETRA_ProKind(sSF_ProKind);
        }

        public static void DeleteSSF_ProKind(SSF_ProKind sSF_ProKind)
        {
            LANNETRA_ProKindService.DeleteLANNETRA_ProKind(sSF_ProKind);
        }

        public static int DeleteSSF_ProKindById(int id)
        {
            return LANNETRA_ProKindService.DeleteLANNETRA_ProKindById(id);
        }

        /// <summary>
        /// 上移下移时修改当前排序值
        /// </summary>
        /// <param name="id">要修改的Id</param>
        private static void UpdateProKindOrderId(int id)
        {
            // The kind must exist, because the result is dereferenced without a null check.
            SSF_ProKind Kind = GetSSF_ProKindById(id);
            // Collects every kind that shares this kind's OrderId and passes each Id to
            // UpdateLANNETRA_ProKindById. The row must still be present for its OrderId to be read.
            List<SSF_ProKind> Kinds = LANNETRA_ProKindService.GetLANNETRA_ProKindByOrderId(Kind.OrderId) as List<SSF_ProKind>;
            foreach (SSF_ProKind t in Kinds)
            {
                LANNETRA_ProKindService.UpdateLANNETRA_ProKindById(t.Id);
            }
        }

        public static void ModifySSF_ProKind(SSF_ProKind sSF_ProKind)
        {
            LANNETRA_ProKindService.ModifyLANNETRA_ProKind(sSF_ProKind);
        }

        public static IList<SSF_ProKind> GetAllSSF_ProKinds()
        {
            return LANNETRA_ProKindService.GetAllLANNETRA_ProKinds();
        }

        public static SSF_ProKind GetSSF_ProKindById(int id)
        {
            return LANNETRA_ProKindService.GetLANNETRA_ProKindById(id);
        }

        public static SSF_ProKind GetSSF_ProKindByName(string name)
        {
            return LANNETRA_ProKindService.GetLANNETRA_ProKindByName(name);
        }

        /// <summary>
        /// 得到类型中排序值最大的
        /// </summary>
        /// <returns></returns>
        public static SSF_ProKind GetMaxOrderInSSF_ProKind()
        {
            // Returns the whole kind that holds the highest order value, not the number itself.
            return LANNETRA_ProKindService.GetMaxOrderInLANNETRA_ProKind();
        }

    }
}
