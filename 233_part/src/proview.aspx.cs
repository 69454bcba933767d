/*
 * Serves either product view tracking or a recently viewed list, depending on whether a ProNumber
 * query value is present. With a ProNumber, it records the number in the ProViews cookie through
 * MakeProduct when the product exists, otherwise expires that cookie, and then raises the
 * product's view counters. Without one, it writes a JavaScript document.write statement whose HTML
 * lists up to six products named in the ProViews cookie. Both paths first check the site config
 * with id 1 and redirect to the close page when IsClose is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.DBUtility;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Text;
using System.Data.SqlClient;
using DALTELIX.ManageTemplate;

public partial class Pattern_1_Product_ProView :System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
            return;
        }
        //--------统计访问次数-------------------------
        if (Request["ProNumber"] != null)
        {
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"].ToString()) != null)
            {
                MakeProduct.SetProViewInCooke(Request["ProNumber"].ToString());
            }
            else 
            {
                // Setting the expiry one day in the past makes the browser drop the ProViews
                // cookie.
                HttpCookie HdProView = new HttpCookie("ProViews");
                HdProView.Values.Clear();
                HdProView.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Set(HdProView);
            }
            // Runs even for an unknown number; ProCount returns without changes when no product
            // matches.
            ProCount(Request["ProNumber"].ToString());

        }
        else
        {
            // The HTML goes inside a single-quoted JavaScript string, so GetProViewList strips
            // every single quote first.
            Response.Write("document.write('" + GetProViewList() + "');");
        }
    }
    protected void ProCount(string pronumber)
    {
        SSF_Product sp = new SSF_Product();
        sp = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (sp == null)
        {
            return;
        }
        SSF_Product mm = new SSF_Product();
        // mm refers to the same object as sp, so the increments change the fetched product before
        // it is saved.
        mm = sp;
        mm.SeeNum = mm.SeeNum + 1;
        mm.SeeNumF = mm.SeeNumF + 1;
        SSF_ProductManager.ModifySSF_Product(mm);
    }
    private string GetProViewList()
    {
        StringBuilder result = new StringBuilder("<div class=classify_ll><div class=ll_title>近期浏览记录<a href=/Pattern_1/Product/ClearSeeHistory.aspx><span style='float:right;'>清除</span></a></div>");

        if (HttpContext.Current.Request.Cookies["ProViews"] == null || HttpContext.Current.Request.Cookies["ProViews"].Values == null)
        {
            result.Append("<br/>无浏览纪录<br/> ");
        }
        else
        {
            string ProViewContent = HttpContext.Current.Request.Cookies["ProViews"].Value;
            SSF_Config cm = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (ProViewContent != "" && ProViewContent!=System.DBNull.Value.ToString())
            {
                List<string> list = DefaultBLL.DefaultManager.GetProView(ProViewContent).ToList();
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // The limit counts list positions, so entries whose product no longer
                        // exists still use up one of the six slots.
                        if (i >= 6)
                        {
                            break;
                        }
                        string ProView = list[i];
                        // The product number is taken as the first '|'-separated part of each
                        // entry.
                        string[] proview = ProView.Split('|');
                        List<SSF_Product> listView = new List<SSF_Product>();
                        listView.Add(SSF_ProductManager.GetSSF_ProductByNumber(proview[0]));
                        SSF_Product pm = listView[0];
                        if (pm != null)
                        { 
                            string proUrl = "";
                            string fileName = MakePublicManager.GetBigPicOk(pm.SmallPic, "150", "150", pm.ProName, "");
                            // IsHtml 0 links to the dynamic page; any other value links to a
                            // static file, e.g. Id 42 gives /Pattern_1/Product/Product_42.html.
                            if (cm.IsHtml == 0)
                            {
                                proUrl = "/Pattern_1/Product/Product.aspx?proId=" + pm.Id;
                            }
                            else
                            {
                                proUrl = "/Pattern_1/Product/Product_" + pm.Id + ".html";
                            }
                            result.Append("<div class=ll_cot><div class='ll_img'><a href=" + proUrl + ">" + fileName + "</a></div><div class=ll_wenzi>");
                            result.Append("<a class='spred' href=" + proUrl + " title=" + pm.ProName + ">" + pm.ProName + "</a></div><div class='ll_price'>抢购价：<span>￥" + pm.MainPrice + "</span></div></div>");
                        }
                    }
                }
            }
            else
            {
                result.Append("<br/>无浏览纪录<br/> ");
            }
        }
        result.Append("</div>");
        // Removing single quotes also unquotes markup attributes such as class='ll_img', and it
        // keeps the result valid inside document.write('...').
        return result.Replace("'","") .ToString();
    }
}
