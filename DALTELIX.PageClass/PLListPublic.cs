/*
 * Page base class for the comment list. It labels the review flag and looks up a product name by
 * id through the product manager.
 */
using System;
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using LANNETRA_ProductManager = DALTELIX.BLL.SSF_ProductManager;

namespace DALTELIX.PageClass
{
    public class PLListPublic:System.Web.UI.Page
    {
        #region 获得是否通过审核
        /// <summary>
        /// 获得是否通过审核
        /// </summary>
        /// <param name="verify">1审核 0未审核</param>
        /// <returns></returns>
        public string GetVerify(string verify)
        {
            // Only "1" means approved; every other value shows not approved.
            if (verify == "1")
            {
                return "通过审核";
            }
            else
                return "未通过审核";
        }
        #endregion

        #region 获得相应的商品名
        /// <summary>
        /// 获得相应的商品名
        /// </summary>
        /// <param name="proid">商品ID</param>
        /// <returns></returns>
        public string GetProName(string proid)
        {
            // Null and empty ids skip the lookup and show a non-breaking space; non-numeric text
            // throws FormatException from Convert.ToInt32.
            if (!string.IsNullOrEmpty(proid))
            {
                var pro = LANNETRA_ProductManager.GetLANNETRA_ProductById(Convert.ToInt32(proid));
                // A missing product also yields "&nbsp;" so the table cell still renders.
                return pro != null ? pro.ProName : "&nbsp;";
            }
            else
            {
                return "&nbsp;";
            }
        }
        #endregion
    }
}
