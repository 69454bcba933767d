/*
 * Admin page that lists coupons one page at a time and can export the code list of one coupon as a
 * spreadsheet download. A first GET with a pageIndex parameter binds that page, while one without
 * it only registers a client script. Every pager handler calls GetCouponList and then getFooter
 * with the same page number. Between postbacks, lblp holds the current page and ddlp holds one
 * item per page, and the handlers read both to decide where to move. The repeater's ItemCommand
 * hands a coupon id to outYHQ, which replaces the whole response with the export.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data.SqlClient;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;
using DALTELIX.PageClass;

public class Admin_alvedor_Promotion_CouponList : CouponPublic, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptCouponList;
    protected Repeater rptCl;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;

    /// <summary>
    /// 个人资源访问存储库
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }
    }
    /// <summary>
    /// 应用程序访问运行时的处理方法
    /// </summary>
    protected new HttpApplication ApplicationInstance
    {
        get { return base.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Only the first, non-postback request is checked here; a request with no referrer is
            // sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message is passed to the script only while hidOtherContrl is still
                // empty, and the field is then set to "p".
                this.Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + ((hidOtherContrl.Value == "") ? BLLAjaxLogic.GetAdminMessage("礼品卡券") : "") + "','CouponList');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                // pageIndex must parse as an integer, or Convert.ToInt32 throws.
                GetCouponList(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }
        }
    }
    /// <summary>
    /// 线下优惠券分类
    /// </summary>
    protected void GetCouponList(int page)
    {
        rptCouponList.DataSource = SSF_CouponManager.GetAllSSF_CouponsByPage(page);
        rptCouponList.DataBind();
    }
    /// <summary>
    /// Fills the footer. A page count of zero is shown as one page, so the dropdown always has at
    /// least one item. For example, page 1 of 3 fills the dropdown with "1" to "3" and disables
    /// first and previous while next and last stay enabled.
    /// </summary>
    public void getFooter(int page)
    {
        int maxpage = SSF_CouponManager.GetPageCount();
        if (maxpage == 0)
        {
            maxpage = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = maxpage.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < maxpage; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // The page must be one of the added items, or the DropDownList rejects the value.
        ddlp.SelectedValue = page.ToString();
        if (maxpage == page)
        {
            hln.Enabled = false; hlla.Enabled = false;
        }
        else
        {
            hln.Enabled = true; hlla.Enabled = true;
        }
        if (page == 1)
        {
            hlfir.Enabled = false; hlp.Enabled = false;
        }
        else
        {
            hlfir.Enabled = true; hlp.Enabled = true;
        }
    }
    protected void hlfir_Click(object sender, EventArgs e)
    {
        // On page 1 this does nothing; otherwise it rebinds page 1.
        if (!lblp.Text.Equals("1"))
        {
            GetCouponList(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999 so the test fails. Otherwise it jumps only when the
        // selected page is below the item count, e.g. page 2 of 5 jumps to 5.
        int ttvalue = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        int dddlp = ddlp.Items.Count;
        if (ttvalue < dddlp && !(lblpc.Text.Equals("0")))
        {
            GetCouponList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        // Reads the current page from lblp, so page 3 moves to page 2 and page 1 does nothing.
        if (!lblp.Text.Equals("1"))
        {
            GetCouponList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // Uses the same test as the last-page button, so page 2 of 5 moves to page 3 and page 5
        // does nothing.
        int ttvalue = ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        int dddlp = ddlp.Items.Count;
        if (ttvalue < dddlp && !(lblpc.Text.Equals("0")))
        {
            GetCouponList(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is set before rebinding, and getFooter then writes the same value again.
        lblp.Text = ddlp.SelectedValue;
        GetCouponList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }

    protected void rptCouponList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Only the "lbdown" command is handled, and its argument must be an integer coupon id. A
        // coupon with no list entries produces no download.
        if (e.CommandName == "lbdown")
        {
            int couid = Convert.ToInt32(e.CommandArgument.ToString());
            List<SSF_CouponList> couList = SSF_CouponListManager.GetCouponListByCouId(couid) as List<SSF_CouponList>;
            if (couList.Count > 0)
            {
                outYHQ(couList, couid);
            }
        }
    }

    /// <summary>
    /// Renders rptCl into a string, then clears the response and writes an HTML table with a header
    /// row, served as an Excel attachment named after the coupon. Response.End stops the page, so
    /// nothing else reaches the client.
    /// </summary>
    private void outYHQ(List<SSF_CouponList> outCou, int id)
    {
        SSF_Coupon ssfcp = SSF_CouponManager.GetSSF_CouponById(id);
        rptCl.DataSource = outCou;
        rptCl.DataBind();
        StringWriter oStringWriter = new System.IO.StringWriter();
        HtmlTextWriter oHtmlTextWriter = new HtmlTextWriter(oStringWriter);
        rptCl.RenderControl(oHtmlTextWriter);
        Response.Clear();
        Response.ContentType = "application/vnd.ms-excel";
        Response.Charset = "utf-8";
        this.Page.EnableViewState = false;
        Response.AppendHeader("Content-Disposition", "attachment;filename=" + ssfcp.CouponName + ".xls");
        Response.Write("<html><head>");
        Response.Write("<meta http-equiv=Content-Type content=\"text/html;  charset=utf-8\">");
        Response.Write("<title>   Copyright by Northwind</title></head><body>");
        Response.Write("<table border='1'>");
        Response.Write("<tr style='border:1px;'><td style='border:1px;'>优惠券号</td><td>优惠券密码</td>");
        Response.Write(oStringWriter.ToString());
        Response.Write("</tr></Table></body>");
        Response.Write("</html>");
        Response.End();
    }
}
