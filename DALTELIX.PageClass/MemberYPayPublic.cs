/*
 * Static helpers that read a user's order total through the order manager and format it with two
 * decimals, optionally adding an extra amount first.
 */
using System;
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using LANNETRA_OrderFormManager = DALTELIX.BLL.SSF_OrderFormManager;
using System.Web;

namespace DALTELIX.PageClass
{
    public class MemberYPayPublic : System.Web.UI.Page
    {
        public static string GetPrices(string UserId)
        {
            // The manager's result is converted with Convert.ToDecimal and formatted as "0.00";
            // 12.5, for example, becomes "12.50".
            return Convert.ToDecimal(LANNETRA_OrderFormManager.GetUserOrder(UserId)).ToString("0.00");
        }
        public static string GetAllPrices(string UserId,string Count)
        {
            // Count is parsed as a decimal and added before formatting: a total of 12.5 and a
            // Count of "3" give "15.50"; a non-numeric Count throws.
            return (Convert.ToDecimal(LANNETRA_OrderFormManager.GetUserOrder(UserId)) + Convert.ToDecimal(Count)).ToString("0.00");
        }
    }
}
