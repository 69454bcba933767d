/*
 * Business-layer entry point for bank records that adds no logic of its own. Each method passes
 * its argument to the same-named method of DALTELIX.DAL.SSF_BankService and returns that result
 * unchanged. It holds no state, so calls need no set order, and any checks, error handling or
 * filtering happen in the data layer.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DALTELIX.BLL
{
    #region SSF_BankManager

    /// <summary>
    /// SSF_BankManager
    /// </summary>
    public static class SSF_BankManager
    {
        #region 增删改

        /// <summary>
        /// The returned model is whatever the data layer gives back after the insert; nothing is
        /// checked here.
        /// </summary>
        public static DALTELIX.Models.SSF_Bank AddSSF_Bank(DALTELIX.Models.SSF_Bank sSF_Bank)
        {
            return DALTELIX.DAL.SSF_BankService.AddSSF_Bank(sSF_Bank);
        }

        public static void DeleteSSF_Bank(DALTELIX.Models.SSF_Bank sSF_Bank)
        {
            DALTELIX.DAL.SSF_BankService.DeleteSSF_Bank(sSF_Bank);
        }

        /// <summary>
        /// The bool is passed through exactly as the data layer reports it.
        /// </summary>
        public static bool DeleteSSF_BankById(int id)
        {
            return DALTELIX.DAL.SSF_BankService.DeleteSSF_BankById(id);
        }

        public static bool ModifySSF_Bank(DALTELIX.Models.SSF_Bank sSF_Bank)
        {
            return DALTELIX.DAL.SSF_BankService.ModifySSF_Bank(sSF_Bank);
        }

        #endregion

        #region 选择

        public static IList<DALTELIX.Models.SSF_Bank> GetAllSSF_Banks()
        {
            return DALTELIX.DAL.SSF_BankService.GetAllSSF_Banks();
        }

        /// <summary>
        /// Differs from GetAllSSF_Banks only in which data-layer query it calls; the rule for which
        /// banks are included lives there.
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Bank> GetShowAllSSF_Banks()
        {
            return DALTELIX.DAL.SSF_BankService.GetShowAllSSF_Banks();
        }

        public static DALTELIX.Models.SSF_Bank GetSSF_BankById(int id)
        {
            return DALTELIX.DAL.SSF_BankService.GetSSF_BankById(id);
        }

        #endregion
    }
    #endregion
}
