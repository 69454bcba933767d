/*
 * Serves a script snippet for a product browsing-history sidebar, unless site config row 1 marks
 * the site closed, in which case the request is redirected. When a ProNumber is given, a known
 * product is recorded in the visitor's history cookie through MakeProduct, an unknown one expires
 * the ProViews cookie, and the product's view counters are raised. Without a ProNumber, the
 * response is a document.write statement carrying HTML built from the ProViews cookie.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.ManageTemplate;

public partial class Pattern_1_Product_ProView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        #region---------------------判断网站是否运行------------
        // Config row 1 holds the site-wide settings, and an IsClose value of 1 sends every request
        // to the closed page.
        int isClose = SSF_ConfigManager.GetSSF_ConfigById(1).IsClose;
        if (isClose == 1)
        {
            Response.Redirect("/Close.aspx");
            return;
        }
        #endregion

        if (Request["ProNumber"] != null)//外网添加商品快照引用js
        {
            // The same number is looked up again in ProCount, so an unknown number clears the
            // history there and then leaves the counters untouched.
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"]  .ToString() )!= null)
            {
                MakeProduct.SetProViewInCooke(Request["ProNumber"].ToString());
            }
            else//删除cookie
            {
                // A cookie with the same name and an expiry one day in the past makes the browser
                // drop its stored ProViews cookie.
                HttpCookie newcookie = new HttpCookie("ProViews");
                newcookie.Values.Clear();
                newcookie.Expires = DateTime.Now.AddDays(-1);
                System.Web.HttpContext.Current.Response.Cookies.Set(newcookie);
            }
            // This runs in both branches above, because ProCount checks on its own whether the
            // product exists.
            ProCount(Request["ProNumber"].ToString());//浏览加一
        }
        else//内网内置换页面引用js
        {
            // The HTML sits inside a single-quoted JavaScript string, which is why GetProViewList
            // strips single quotes from what it returns.
            Response.Write("document.write('" + GetProViewList() + "');");
        }

    }


    /// <summary>
    /// Raises SeeNum and SeeNumF by one each and saves the product, so SeeNum 10 becomes 11; an
    /// unknown number returns without saving.
    /// </summary>
    protected void ProCount(string pronumber)
    {
        SSF_Product modelProduct = new SSF_Product();
        modelProduct = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (modelProduct == null)
        {
            return;
        }
        SSF_Product model = new SSF_Product();
        model = modelProduct;
        model.SeeNum = model.SeeNum + 1;
        model.SeeNumF = model.SeeNumF + 1;
        DALTELIX.BLL.SSF_ProductManager.ModifySSF_Product(model);
    }



    /// <summary>
    /// Starts with a header and a clear link, then adds either a no-history message or up to six
    /// product entries.
    /// </summary>
    private string GetProViewList()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("<div class=left_channel><div class=left_ct>浏览记录<a href=/Pattern_1/Product/ClearSeeHistory.aspx class=left_clear>清除</a></div>");
        if (System.Web.HttpContext.Current.Request.Cookies["ProViews"] == null || System.Web.HttpContext.Current.Request.Cookies["ProViews"].Values == null)
        { sb.Append("<div class=left_conspe>无浏览纪录</div>"); }
        else
        {

            string pronumberlist = System.Web.HttpContext.Current.Request.Cookies["ProViews"].Value;
            SSF_Config cmodel = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (pronumberlist != "" && pronumberlist != DBNull.Value .ToString ())
            {
                IList<string> pronumberarray =
                     DALTELIX.BLL.DefaultBLL.DefaultManager.GetProView(pronumberlist).ToList();
                if (pronumberarray.Count > 0)
                {
                    for (int i = 0; i < pronumberarray.Count; i++)
                    {
                        // Only indexes 0 to 5 are rendered, so at most six entries appear.
                        if (i >= 6)
                        { break; }
                        string pronumber = pronumberarray[i];
                        // Only the part before the first '|' is used as the product number, so
                        // "A100|x" looks up "A100".
                        string[] pronumber_arr = pronumber.Split('|');//分割产品编号隔开时候的用到
                        SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(pronumber_arr[0] );
                        // Products that are no longer found are skipped, so fewer than six entries
                        // may appear.
                        if (product != null)
                        {
                            string imgUrl = "";
                            string sm_img = MakePublicManager.GetBigPicOk(product.SmallPic, "57", "57", product.ProName, "");//小图
                            // With IsHtml 0 the link targets the dynamic page; otherwise a product
                            // with Id 42 links to /Pattern_1/Product/Product_42.html.
                            if (cmodel.IsHtml == 0)//0为动态不是静态缓存
                            { imgUrl = "/Pattern_1/Product/Product.aspx?proId=" + product.Id; }
                            else
                            { imgUrl = "/Pattern_1/Product/Product_" + product.Id + ".html"; }
                            sb.Append("<div class=left_conspe><div class='left_conli'><div class='left_conimg'>" +
                                        "<a href=" + imgUrl + ">" + sm_img + "</a></div>" +
                                        "<div class=left_coninfor>");
                            sb.Append("<a class='change_licona' href=" + imgUrl + " title=" + product.ProName + ">" + product.ProName + "</a><br/>" +
                            "<strong class='red'>￥" + product.MainPrice + "</strong></div>" +
                            "<div class='clear'></div></div></div>");
                        }
                    }
                }
            }
            else { sb.Append("<div class=left_conspe>无浏览纪录</div>"); }
        }
        sb.Append("</div>");
        // Every single quote is removed, including those in class attributes and product names, so
        // the markup fits inside the string literal written in Page_Load.
        return sb.Replace("'", "").ToString();
    }
}
