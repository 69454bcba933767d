/*
 * Static pass-through to SSF_SetUpPlZxService for SSF_SetUpPlZx records. It covers adding,
 * deleting by object or id, modifying, listing all records and single lookups, and each method
 * returns the service result unchanged, with no state or checks of its own.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_SetUpPlZxManager
    {
        public static SSF_SetUpPlZx AddSSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            return SSF_SetUpPlZxService.AddSSF_SetUpPlZx(sSF_SetUpPlZx);
        }

        public static void DeleteSSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            SSF_SetUpPlZxService.DeleteSSF_SetUpPlZx(sSF_SetUpPlZx);
        }

        public static void DeleteSSF_SetUpPlZxById(int id)
        {
            SSF_SetUpPlZxService.DeleteSSF_SetUpPlZxById(id);
        }

        public static int ModifySSF_SetUpPlZx(SSF_SetUpPlZx sSF_SetUpPlZx)
        {
            // Returns the service's int result unchanged.
            return SSF_SetUpPlZxService.ModifySSF_SetUpPlZx(sSF_SetUpPlZx);
        }

        public static IList<SSF_SetUpPlZx> GetAllSSF_SetUpPlZxes()
        {
            return SSF_SetUpPlZxService.GetAllSSF_SetUpPlZxes();
        }

        public static SSF_SetUpPlZx GetSSF_SetUpPlZxById(int id)
        {
            return SSF_SetUpPlZxService.GetSSF_SetUpPlZxById(id);
        }
        public static SSF_SetUpPlZx GetSSF_SetUpPlZxesByType(int type)
        {
            // Returns one record for type, not a list, although the name is plural. Which record
            // comes back when several share a type is left to the service.
            return SSF_SetUpPlZxService.GetSSF_SetUpPlZxesByType(type);
        }
    }
}
