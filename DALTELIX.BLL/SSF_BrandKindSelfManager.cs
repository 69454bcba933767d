/*
 * Passes brand-kind records between callers and the data service, with one added rule. Deleting by
 * id first runs an update over the records found by the deleted record's OrderId. All other
 * methods forward their arguments and return values unchanged.
 */
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Collections.Generic;
using System.Collections;

namespace DALTELIX.BLL
{
    public static class SSF_BrandKindSelfManager
    {
        public static SSF_BrandKindSelf AddSSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            return SSF_BrandKindSelfService.AddSSF_BrandKindSelf(sSF_BrandKindSelf);
        }

        public static void DeleteSSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            SSF_BrandKindSelfService.DeleteSSF_BrandKindSelf(sSF_BrandKindSelf);
        }

        public static void DeleteSSF_BrandKindSelfById(int id)
        {
            // This step reads the record by id, so it has to run before the row is deleted.
            // Swapping the two calls would leave nothing to look up.
            UpdateSSF_BrandKindSelfServiceOrderId(id);
            SSF_BrandKindSelfService.DeleteSSF_BrandKindSelfById(id);
        }

        private static void UpdateSSF_BrandKindSelfServiceOrderId(int id)
        {
            SSF_BrandKindSelf model = GetSSF_BrandKindSelfById(id);
            // The service result is cast with as, and the loop relies on it being a List. Every
            // record it returns gets the per-id update below.
            List<SSF_BrandKindSelf> slist = SSF_BrandKindSelfService.GetSSF_BrandKindSelfByOrderId(model.OrderId) as List<SSF_BrandKindSelf>;
            foreach (SSF_BrandKindSelf item in slist)
                { 
                    SSF_BrandKindSelfService.UpdateSSF_BrandKindSelfById(item.Id);
                }
        }
        
        public static void ModifySSF_BrandKindSelf(SSF_BrandKindSelf sSF_BrandKindSelf)
        {
            SSF_BrandKindSelfService.ModifySSF_BrandKindSelf(sSF_BrandKindSelf);
        }
        
        public static IList<SSF_BrandKindSelf> GetAllSSF_BrandKindSelfs()
        {
            return SSF_BrandKindSelfService.GetAllSSF_BrandKindSelfs();
        }
        
        public static SSF_BrandKindSelf GetSSF_BrandKindSelfById(int id)
        {
            return SSF_BrandKindSelfService.GetSSF_BrandKindSelfById(id);
        }

        public static SSF_BrandKindSelf GetMaxOrderInSSF_BrandKindSelf()
        {
            return SSF_BrandKindSelfService.GetMaxOrderInSSF_BrandKindSelf();
        }
    }
}
