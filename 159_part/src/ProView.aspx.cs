/*
 * Serves two kinds of request, after first redirecting to the close page when site config record 1
 * marks the site closed. With a ProNumber parameter, it adds the product to the ProViews history
 * cookie if the product exists, otherwise expires that cookie, and then increments the product's
 * view count. Without ProNumber, it writes a JavaScript document.write statement carrying an HTML
 * panel of up to four recently viewed products read from the ProViews cookie.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL.DefaultBLL;
using DALTELIX.BLL;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;
using System.Text;

public partial class Pattern_1_Product_ProView : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        #region 判断网站是否关闭
        SSF_Config SSFConfig = SSF_ConfigManager.GetSSF_ConfigById(1);
        if (SSFConfig.IsClose == 1) {
            Response.Redirect("/Close.aspx");
            return;
        }
        #endregion
        if (Request["ProNumber"] != null) {
            if (SSF_ProductManager.GetSSF_ProductByNumber(Request["ProNumber"].ToString()) != null) {
                PublicMethodClass.SetProViewInCooke(Request["ProNumber"].ToString());
            } else {
                // An empty ProViews cookie with an expiry in the past tells the browser to delete
                // it, so requesting an unknown number clears the viewing history.
                HttpCookie cookie = new HttpCookie("ProViews");
                cookie.Values.Clear();
                cookie.Expires = DateTime.Now.AddDays(-1);
                System.Web.HttpContext.Current.Response.Cookies.Set(cookie);
            }
            // Runs for every ProNumber request, even unknown ones; ProCount returns early itself
            // when the lookup gives null.
            ProCount(Request["ProNumber"].ToString());
        } else {
            // The response is meant to be loaded as a script, so the HTML must sit inside a
            // single-quoted JavaScript string.
            Response.Write("document.write('" + GetProViewList() + "');");
        }
    }

    /// <summary>
    /// 更新产品浏览数量
    /// </summary>
    /// <param name="pronumber"></param>
    protected void ProCount(string pronumber) {
        SSF_Product Model = new SSF_Product();
        Model = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (Model == null) {
            return;
        }
        SSF_Product NewModel = new SSF_Product();
        // NewModel points to the same object as Model, so the increment edits the fetched product
        // before saving, e.g. SeeNum 7 is saved as 8.
        NewModel = Model;
        NewModel.SeeNum = NewModel.SeeNum + 1;
        SSF_ProductManager.ModifySSF_Product(NewModel);
    }

    private string GetProViewList() {
        StringBuilder sb = new StringBuilder();
        sb.Append("<div class='rank'><div class='rank_title'>该用户还浏览了</div>");
        sb.Append("<div class='rank_con'>");
        if (System.Web.HttpContext.Current.Request.Cookies["ProViews"] == null || System.Web.HttpContext.Current.Request.Cookies["ProViews"].Values == null) {
            sb.Append("<br/>无浏览纪录<br/> ");
        } else {
            string ProNumbers = System.Web.HttpContext.Current.Request.Cookies["ProViews"].Value;
            SSF_Config SSFConfig = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (ProNumbers != "" && ProNumbers != DBNull.Value.ToString()) {
                List<string> DtProView = DefaultManager.GetProView(ProNumbers).ToList();
                if (DtProView.Count > 0) {
                    for (int i = 0; i < DtProView.Count; i++) {
                        // Stops after four entries; entries skipped below still use up a slot, so
                        // fewer than four products may appear.
                        if (i >= 4) {
                            break;
                        }
                        // The first '|'-separated field of each entry is used as the product
                        // number.
                        string[] builder = DtProView[i].Split('|');
                        List<SSF_Product> NewModel = new List<SSF_Product>();
                        NewModel.Add(SSF_ProductManager.GetSSF_ProductByNumber(builder[0]));
                        var SingleModel = NewModel[0];
                        if (SingleModel != null && SingleModel.OnRack != -1) {
                            string Url = "";
                            string PicUrlNew = MakePublicManager.GetBigPicOk(SingleModel.SmallPic, "60", "60", SingleModel.ProName, "");
                            string TitleNew = SingleModel.ProName;
                            // IsHtml 0 links to the dynamic page; otherwise Id 12 gives
                            // /Pattern_1/Product/Product_12.html.
                            if (SSFConfig.IsHtml == 0) {
                                Url = "/Pattern_1/Product/Product.aspx?proId=" + SingleModel.Id;
                            } else {
                                Url = "/Pattern_1/Product/Product_" + SingleModel.Id + ".html";
                            }
                            sb.Append("    <div class='rank_conli'>");
                            sb.Append("<a href=" + Url + " class='rank_conli_img'>" + PicUrlNew + "</a>");
                            sb.Append("         <div class='rank_conli_infor'>");
                            sb.Append("<a href=" + Url + ">" + TitleNew + "</a><br><span class='red'>￥" + SingleModel.MainPrice.ToString() + "</span></div>");
                            sb.Append("</div>");
                        }
                    }
                }
            } else {
                sb.Append("<br/>无浏览纪录<br/> ");
            }
        }
        sb.Append("</div></div>");
        // Removing every single quote, including any in product names or image markup, keeps the
        // string from ending the JavaScript literal early.
        return sb.Replace("'", "").ToString();
    }
}
