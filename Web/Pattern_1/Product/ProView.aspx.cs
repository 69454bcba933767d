/*
 * Serves a product-view endpoint that either records a visit or returns a browsing-history widget.
 * With a ProNumber parameter, it stores the number in the ProViews cookie when the product exists,
 * clears that cookie otherwise, and then bumps the product's view counters. Without the parameter,
 * it responds with a JavaScript document.write call that injects HTML listing up to six recently
 * viewed products read back from the cookie. Both paths first check the site-closed flag on config
 * record 1 and redirect to the closed page when it is set.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using DALTELIX.ManageTemplate;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.BLL.DefaultBLL;

public class Pattern_1_Product_ProView : System.Web.UI.Page
{
    protected void Page_Load(object sender, System.EventArgs e)
    {
        // Config record 1 holds site-wide settings, and IsClose equal to 1 stops all further
        // handling here.
        if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
            return;
        }
        if (Request["ProNumber"] != null)
        {
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"].ToString()) != null)
            {
                MakeProduct.SetProViewInCooke(Request["ProNumber"].ToString());
            }
            else
            {
                // Giving the cookie an expiry one day in the past makes the browser drop the
                // stored ProViews history.
                HttpCookie cook = new HttpCookie("ProViews");
                cook.Values.Clear();
                cook.Expires = System.DateTime.Now.AddDays((-1));
                HttpContext.Current.Response.Cookies.Set(cook);
            }
            // This runs for unknown numbers too, and ProCount returns without changes when the
            // lookup finds nothing.
            this.ProCount(Request["ProNumber"].ToString());
        }
        else
        {
            Response.Write("document.write('" + this.GetProViewList() + "');");
        }
        return;
    }

    protected void ProCount(string pronumber)
    {
        SSF_Product modle = new SSF_Product();
        modle = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (modle == null)
        {
            return;
        }
        SSF_Product pro = new SSF_Product();
        pro = modle;
        // Both counters rise by one per request, so SeeNum 10 becomes 11, and the whole record is
        // then saved back.
        pro.SeeNum = (pro.SeeNum + 1);
        pro.SeeNumF = (pro.SeeNumF + 1);
        SSF_ProductManager.ModifySSF_Product(pro);
    }

    #region 获取浏览记录
    /// <summary>
    /// 获取浏览记录
    /// </summary>
    private string GetProViewList()
    {
        StringBuilder strShow = new StringBuilder();
        strShow.Append("<div class=i_tg><div class=i_tg_title><div class=i_tg_tleft></div><div class=i_tg_tright></div>近期浏览记录<div class=left_more1><a href=/Pattern_1/Product/ClearSeeHistory.aspx>清除</a></div></div>");
        strShow.Append("<div class=left_hotcon style=height:auto>");
        // A missing cookie or a missing value collection yields the no-history message instead of
        // a list.
        if (System.Web.HttpContext.Current.Request.Cookies["ProViews"] == null || System.Web.HttpContext.Current.Request.Cookies["ProViews"].Values == null)
        {
            strShow.Append("<br/>无浏览纪录<br/> ");
        }
        else
        {
            string vieworder = HttpContext.Current.Request.Cookies["ProViews"].Value;
            DALTELIX.Models.SSF_Config sysConfig = new DALTELIX.Models.SSF_Config();
            sysConfig = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (vieworder != "" && vieworder != System.DBNull.Value.ToString())
            {
                List<string> listpro = new List<string>();
                // DefaultManager turns the raw cookie value into entries, and each entry holds the
                // product number before its first pipe.
                listpro = DefaultManager.GetProView(vieworder).ToList();
                if (listpro.Count > 0)
                {
                    for (int i = 0; i < listpro.Count; i++)
                    {
                        // The widget is capped at six entries, and any later ones are ignored.
                        if (i >= 6)
                        {
                            break;
                        }
                        else
                        {
                            string order = listpro[i];
                            string[] arrpro = { };
                            arrpro = order.Split('|');
                            List<SSF_Product> listmodle = new List<SSF_Product>();
                            listmodle.Add(SSF_ProductManager.GetSSF_ProductByNumber(arrpro[0]));
                            DALTELIX.Models.SSF_Product prod = listmodle[0];
                            // Entries whose product no longer exists or whose OnRack is -1 are
                            // skipped, but they still count toward the six.
                            if (prod != null && prod.OnRack != -1)
                            {
                                string strProductUrl = "";
                                string strSmallPic = MakePublicManager.GetBigPicOk(prod.SmallPic, "80", "80", prod.ProName, "");
                                // IsHtml 0 links to the dynamic page, for example
                                // Product.aspx?proId=15, while any other value links to the static
                                // Product_15.html.
                                if (sysConfig.IsHtml == 0)
                                {
                                    strProductUrl = "/Pattern_1/Product/Product.aspx?proId=" + prod.Id;
                                }
                                else
                                {
                                    strProductUrl = "/Pattern_1/Product/Product_" + prod.Id + ".html";
                                }
                                strShow.Append("<div class=hot_li><a class=hot_li_img href=" + strProductUrl + ">" + strSmallPic + "</a><div class=hot_li_con>");
                                strShow.Append("<a href=" + strProductUrl + " title=" + prod.ProName + ">" + prod.ProName + "</a><span class=b_red>￥" + prod.MainPrice + "</span></div><div class=clear></div></div>");
                            }
                        }
                    }
                }
            }
            else
            {
                strShow.Append("<br/>无浏览纪录<br/> ");
            }

        }
        strShow.Append("</div></div>");
        // Single quotes are stripped because Page_Load embeds this markup in a single-quoted
        // JavaScript string.
        return strShow.Replace("'", "").ToString();
    }
    #endregion 
}
