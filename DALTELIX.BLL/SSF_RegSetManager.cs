/*
 * Exposes create, delete, modify and lookup operations for SSF_RegSet records. Each method
 * forwards its argument straight to the matching SSF_RegSetService method and returns what that
 * method returns, adding no validation or extra steps.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_RegSetManager
    {
        public static SSF_RegSet AddSSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            return SSF_RegSetService.AddSSF_RegSet(sSF_RegSet);
        }

        public static void DeleteSSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            SSF_RegSetService.DeleteSSF_RegSet(sSF_RegSet);
        }

        public static void DeleteSSF_RegSetById(int id)
        {
            SSF_RegSetService.DeleteSSF_RegSetById(id);
        }

        public static void ModifySSF_RegSet(SSF_RegSet sSF_RegSet)
        {
            SSF_RegSetService.ModifySSF_RegSet(sSF_RegSet);
        }

        public static IList<SSF_RegSet> GetAllSSF_RegSets()
        {
            return SSF_RegSetService.GetAllSSF_RegSets();
        }

        public static SSF_RegSet GetSSF_RegSetById(int id)
        {
            return SSF_RegSetService.GetSSF_RegSetById(id);
        }

     
    }
}
