/*
 * Handles two requests depending on whether a ProNumber value is present. With a number, it
 * records the product in the "ProViews" cookie if the product exists, or expires that cookie if
 * not, and then adds one to that product's stored view count. Without a number, it writes a
 * JavaScript document.write statement that carries an HTML block of recently viewed products built
 * from the cookie. Both paths first read site configuration 1 and redirect to the closed page when
 * IsClose is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using System.Text;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

public partial class Pattern_1_Product_ProView : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //判断站点是否已关闭
        if (SSF_ConfigManager.GetSSF_ConfigById(1).IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
            return;
        }

        if (Request["ProNumber"] != null)
        {
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"].ToString()) != null)
                PublicMethodClass.SetProViewInCooke(Request["ProNumber"].ToString());
            else
            {
                // An unknown number replaces ProViews with an empty cookie dated one day in the
                // past, which makes the browser discard the stored history.
                HttpCookie myCookie = new HttpCookie("ProViews");
                myCookie.Values.Clear();
                myCookie.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Current.Response.Cookies.Set(myCookie);
            }
            // Runs whether or not the product was found; ProCount returns early for an unknown
            // number.
            ProCount(Request["ProNumber"].ToString());
        }
        else
            Response.Write("document.write('" + GetProViewList() + "');");
    }

    /// <summary>
    /// 产品浏览量
    /// </summary>
    protected void ProCount(string pronumber)
    {
        SSF_Product pro = new SSF_Product();
        pro = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (pro == null)
            return;

        SSF_Product modelPro = new SSF_Product();
        // modelPro refers to the same object as pro, so the increment changes the fetched product
        // before it is saved; a SeeNum of 10 is stored as 11.
        modelPro = pro;
        modelPro.SeeNum += 1;

        SSF_ProductManager.ModifySSF_Product(modelPro);
    }

    /// <summary>
    /// 浏览记录
    /// </summary>
    private string GetProViewList()
    {
        StringBuilder strHtml = new StringBuilder();
        strHtml.Append("<div class='tg_right'><div class='limit_channel'><strong class='left_channel_title'>该用户还浏览了</strong></div>");
        strHtml.Append("<div class='channel_con'>");
        if (HttpContext.Current.Request.Cookies["ProViews"] == null || HttpContext.Current.Request.Cookies["ProViews"].Values == null)
        {
            strHtml.Append("<br/>无浏览纪录<br/> ");
        }
        else
        {
            string Cookies = HttpContext.Current.Request.Cookies["ProViews"].Value;
            SSF_Config configModel = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (Cookies != "" && Cookies != DBNull.Value.ToString())
            {

                List<string> ProViewList = DefaultBLL.DefaultManager.GetProView(Cookies).ToList();
                if (ProViewList.Count > 0)
                {
                    for (int i = 0; i < ProViewList.Count; i++)
                    {
                        // Entries rejected by the check below still use up one of the four slots,
                        // so fewer than four products may be shown.
                        if (i >= 4)
                            break;
                        // Only the text before the first '|' of each entry is used as the product
                        // number.
                        string[] pronumber = ProViewList[i].Split('|');
                        List<SSF_Product> prolist = new List<SSF_Product>();
                        prolist.Add(SSF_ProductManager.GetSSF_ProductByNumber(pronumber[0]));
                        SSF_Product proModel = TemplateUse.GetProStandatChooies(prolist)[0];
                        if (proModel != null && proModel.OnRack != -1)
                        {
                            string ProUrl = "";
                            string Img = MakePublicManager.GetBigPicOk(proModel.SmallPic, "60", "60", proModel.ProName, "");
                            string Linetitle = proModel.ProName;
                            // IsHtml 0 links to the dynamic page; otherwise Id 42 links to
                            // /Pattern_1/Product/Product_42.html.
                            if (configModel.IsHtml == 0)
                            {
                                ProUrl = "/Pattern_1/Product/Product.aspx?proId=" + proModel.Id.ToString();
                            }
                            else
                                ProUrl = "/Pattern_1/Product/Product_" + proModel.Id.ToString() + ".html";

                            strHtml.Append("    <div class='limit_ul_li'>");
                            strHtml.Append("         <div class='limit_channel_con'>");
                            strHtml.Append("<a href=" + ProUrl + ">" + Img);
                            strHtml.Append("<br>" + Linetitle + "</a>");
                            strHtml.Append("<br><span class='red_b'>￥" + proModel.MainPrice.ToString() + "</span></div>");
                            strHtml.Append("</div>");
                        }
                    }
                }
            }
            else
            {
                strHtml.Append("<br/>无浏览纪录<br/> ");
            }
        }



        strHtml.Append("</div></div>");
        // Removing every single quote keeps the markup from ending the quoted string inside
        // document.write('...'); class='tg_right' is output as class=tg_right.
        return strHtml.Replace("'", "").ToString();
    }
}
