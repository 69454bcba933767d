/*
 * Exposes create, delete, modify and lookup operations for SSF_FC records. Each one forwards its
 * argument straight to the matching SSF_FCService method and returns that method's result, with no
 * checks or extra steps of its own.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_FCManager
    {
        public static SSF_FC AddSSF_FC(SSF_FC sSF_FC)
        {
            return SSF_FCService.AddSSF_FC(sSF_FC);
        }

        public static void DeleteSSF_FC(SSF_FC sSF_FC)
        {
            SSF_FCService.DeleteSSF_FC(sSF_FC);
        }

        public static void DeleteSSF_FCById(int id)
        {
            SSF_FCService.DeleteSSF_FCById(id);
        }
       
        public static void ModifySSF_FC(SSF_FC sSF_FC)
        {
            SSF_FCService.ModifySSF_FC(sSF_FC);
        }

        public static IList<SSF_FC> GetAllSSF_FCs()
        {
            return SSF_FCService.GetAllSSF_FCs();
        }

        public static SSF_FC GetSSF_FCById(int id)
        {
            return SSF_FCService.GetSSF_FCById(id);
        }

      
    }
}
