/*
 * Passes reads and updates of the receiving-address field settings straight to
 * SSF_ReAddressSetService, adding no checks or conversions of its own.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 收货地址字段设置业务类,调用SSF_ReAddressSetService
    /// </summary>
    public static class SSF_ReAddressSetManager
    {
        #region SSF_ReAddressSet

        /// <summary>
        /// The settings are only read and modified here; this layer offers no add or delete.
        /// </summary>
        public static void ModifySSF_ReAddressSet(SSF_ReAddressSet sSF_ReAddressSet)
        {
            SSF_ReAddressSetService.ModifySSF_ReAddressSet(sSF_ReAddressSet);
        }

        public static IList<SSF_ReAddressSet> GetAllSSF_ReAddressSets()
        {
            return SSF_ReAddressSetService.GetAllSSF_ReAddressSets();
        }

        public static SSF_ReAddressSet GetSSF_ReAddressSetById(int id)
        {
            return SSF_ReAddressSetService.GetSSF_ReAddressSetById(id);
        }

        #endregion
    }
}
