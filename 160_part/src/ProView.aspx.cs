/*
 * Serves a product-view page in two modes, and first redirects to /Close.aspx when site config 1
 * has IsClose set to 1. When the request carries ProNumber, an existing product is handed to
 * MakeProduct.SetProViewInCooke; otherwise the ProViews cookie is expired. In both of those cases
 * ProCount then increments the product's view counters. Without ProNumber, the response is a
 * JavaScript document.write statement whose text is HTML built by GetProViewList from the ProViews
 * cookie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

using DALTELIX.ManageTemplate;

using DALTELIX.BLL.DefaultBLL;
public partial class Pattern_1_Product_ProView : System.Web.UI.Page
{
    /// <summary>
    /// 产品浏览记录
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
        {
            // The return stops the rest of Page_Load from running after the redirect is issued.
            Response.Redirect("/Close.aspx");
            return;
        }
        //记录浏览产品    
        if (Request["ProNumber"] != null) //如果URl中ProNumber参数不为空
        {
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"].ToString()) != null)
            {
                MakeProduct.SetProViewInCooke(Request["ProNumber"].ToString());
            }
            else
            {
               //设置过期时间
                HttpCookie proViews = new HttpCookie("ProViews");
                proViews.Values.Clear();
                // An expiry of one day in the past makes the browser drop the ProViews cookie when
                // no product matches the given number.
                proViews.Expires =DateTime.Now.AddDays(-1d);
               System.Web.HttpContext.Current.Response.Cookies.Set(proViews);
            }
            // ProCount looks the product up again and does nothing when it is null, so unknown
            // numbers change no counters.
            ProCount(Request["ProNumber"].ToString());
        }
        else
        {
            // The HTML is placed inside a single-quoted script literal, which is why
            // GetProViewList strips single quotes.
            Response.Write("document.write('" + GetProViewList() + "');");
        }
        
    }
    /// <summary>
    /// 产品点击数量
    /// </summary>
    /// <param name="pronumber"></param>
    protected void ProCount(string pronumber)
    {
        SSF_Product product = new SSF_Product();
        product = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (product == null)
        {
            return;
        }
        SSF_Product Modelpro = new SSF_Product();
        Modelpro = product;
        // SeeNum and SeeNumF each grow by one per request, for example 10 becomes 11, before the
        // whole product record is saved back.
        Modelpro.SeeNum = Modelpro.SeeNum + 1;
        Modelpro.SeeNumF = Modelpro.SeeNumF + 1;
        SSF_ProductManager.ModifySSF_Product(Modelpro);
    }
    /// <summary>
    /// 获取浏览记录
    /// </summary>
    /// <returns></returns>
    private string GetProViewList()
    {
        System.Text.StringBuilder sbhtml = new StringBuilder();
        sbhtml.Append("<div class=left_channel><div class=left_bq><div class=left_wordbq>浏览记录</div><a href=/Pattern_1/Product/ClearSeeHistory.aspx class=left_clear>清除</a></div>");
        // A missing cookie, or one with no values, yields the "no browsing history" block instead
        // of a list.
        if (HttpContext.Current.Request.Cookies["ProViews"] == null || HttpContext.Current.Request.Cookies["ProViews"].Values == null)
        {
            sbhtml.Append("<div class=channel_con>无浏览纪录</div>");
        }
        else
        {
            string _ProViews = HttpContext.Current.Request.Cookies["ProViews"].Value;
            SSF_Config c = SSF_ConfigManager.GetSSF_ConfigById(1);
	        // Only a non-empty cookie value is handed to DefaultManager.GetProView for parsing.
	        if (_ProViews != "" && _ProViews != DBNull.Value.ToString())
            {
                List<string> ClientLoginUserList = DefaultManager.GetProView(_ProViews).ToList();
                if (ClientLoginUserList.Count > 0)
                {
                    for (int i = 0; i < ClientLoginUserList.Count; i++)
                    {
                        // Rendering stops after indices 0 to 5, so at most six products are shown
                        // even when the cookie lists more.
                        if (i >= 6)
                        {
                            break;
                        }
                        string ClientLoginUser = ClientLoginUserList[i];
                        // The text before the first '|' of each entry is used as the product
                        // number.
                        string[] clientloginuser = ClientLoginUser.Split('|');
                        List<SSF_Product> ssf_product = new List<SSF_Product>();
                        ssf_product.Add(SSF_ProductManager.GetSSF_ProductByNumber(clientloginuser[0]));
                        SSF_Product product = ssf_product[0];
                        // Entries whose product lookup returns null are skipped silently, so fewer
                        // than six items may appear.
                        if (product != null)
                        {
                            // With IsHtml equal to 0, the link uses the Product.aspx query string.
                            // Any other value links to a static Product_{Id}.html page.
                            if (c.IsHtml == 0)
                            {
                                string productlink = "/Pattern_1/Product/Product.aspx?proId=" + product.Id;

                                sbhtml.Append("<div class=channel_con><div class='channel_li'><div class='channel_pic'><a href=" + productlink + ">" + MakePublicManager.GetBigPicOk(product.SmallPic, "150", "150", product.ProName, "") + "</a></div><div class=channel_infor>");
                                sbhtml.Append("<a href=" + productlink + " title=" + product.ProName + ">" + product.ProName + "</a><del>￥" + product.MartPrice + "</del><span class='red'>￥" + product.MainPrice + "</span>");
                            }
                            else
                            {
                                string productlink = "/Pattern_1/Product/Product_" + product.Id + ".html";

                                sbhtml.Append("<div class=channel_con><div class='channel_li'><div class='channel_pic'><a href=" + productlink + ">" + MakePublicManager.GetBigPicOk(product.SmallPic, "150", "150", product.ProName, "") + "</a></div><div class=channel_infor>");
                                sbhtml.Append("<a href=" + productlink + " title=" + product.ProName + ">" + product.ProName + "</a><del>￥" + product.MartPrice + "</del><span class='red'>￥" + product.MainPrice + "</span>");
                            }
                            // This closes the three divs opened for each product item.
                            sbhtml.Append("</div></div></div>");
                        }
                    }
                }

            }
            else
            {
                    sbhtml.Append("<div class=channel_con>无浏览纪录</div>");

            }
        
        }
        // This closes the outer left_channel div opened at the start, whichever branch ran.
        sbhtml.Append("</div>");
        // Removing every single quote also strips the quotes around class values such as
        // channel_li. This keeps the HTML from ending the script literal early.
        return sbhtml.Replace("'", "").ToString();
    }
}
