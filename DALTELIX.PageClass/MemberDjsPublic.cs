/*
 * Page base class for member level pages with two label helpers. GetDiscount shows the discount
 * rate text, and GetIsTs shows the special flag.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class MemberDjsPublic:System.Web.UI.Page
    {
        #region 获得打折率
        /// <summary>
        /// 获得打折率
        /// </summary>
        /// <param name="discount">折扣率，0为不打折</param>
        /// <returns></returns>
        public string GetDiscount(string discount)
        {
            // Only the exact string "0" means no discount; other text, such as "0.0" or "9", is
            // returned unchanged as the rate.
            if (discount == "0")
            {
                return "不打折";
            }
            else
                return discount;
        }
        #endregion

        #region 获得是否特殊
        /// <summary>
        /// 获得是否特殊
        /// </summary>
        /// <param name="ists">1是 0否</param>
        /// <returns></returns>
        public string GetIsTs(string ists)
        {
            // Same mapping as MemberDjPublic.GetIsTs: only "1" gives yes.
            if (ists == "1")
            {
                return "是";
            }
            else
            {
                return "否";
            }
        }
        #endregion
    }
}
