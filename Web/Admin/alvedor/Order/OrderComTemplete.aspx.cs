/*
 * Admin page that lists order templates in a repeater, opens an edit popup for a template, and
 * flips a template's in-use flag. On a first request, a missing referrer redirects to the default
 * page. A missing pageIndex value only registers a client resize script and sets hidOtherContrl to
 * "p". Otherwise the repeater is bound. The toggle handler reads the row's hidden fields, saves
 * the flipped flag through the manager and rebinds the list.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.PageClass;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Order_OrderComTemplete : PayTypePublic, System.Web.SessionState.IRequiresSessionState
{
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater Repeater1;
    protected HtmlForm form1;

    /// <summary>
    /// PROFILE对象
    /// </summary>
    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)base.Context.Profile;
        }
    }

    /// <summary>
    /// ASP.NET应用程序类的实例,提供此Web应用程序共有的功能。
    /// </summary>
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return base.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer, such as a typed address, is sent back to the default
            // page before anything is bound.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            // Without pageIndex the list is never bound on this request; only the resize script
            // runs, with the admin message included while hidOtherContrl is still empty.
            if (Request["pageIndex"] == null)
            {
                //调用页面高度刷新
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("支付配送") : "") + "','OrderComTemplete');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            else
            {
                InitList();
            }
        }
    }
    protected void InitList()
    {
        Repeater1.DataSource = SSF_OrderComTempleteManager.GetAllSSF_OrderComTempletes();
        Repeater1.DataBind();
    }
    protected void lbtnEdit_Click(object sender, EventArgs e)
    {
        LinkButton btn = sender as LinkButton;
        // Opens the edit page in a popup for the row's id, then reloads this list with i=1.
        Response.Write("<script>window.open('OrderComTempleteEdit.aspx?i=1&id=" + btn.CommandArgument.ToString() + "','','width=1135,height=610,toolbar=no, status=no, menubar=no, resizable=no, scrollbars=yes,location=no,status=no');window.location.href='OrderComTemplete.aspx?i=1'</script>");
    }
    protected void lbIsUse_Click(object sender, EventArgs e)
    {
        // Show and Id come from hidden fields in the clicked button's repeater row; int.Parse
        // throws on empty or non-numeric values.
        int Show = int.Parse((((sender as ImageButton).NamingContainer as RepeaterItem).FindControl("hfShow") as HiddenField).Value);
        int Id = int.Parse((((sender as ImageButton).NamingContainer as RepeaterItem).FindControl("hfId") as HiddenField).Value);
        SSF_OrderComTemplete order = SSF_OrderComTempleteManager.GetSSF_OrderComTempleteById(Id);
        // Only a Show value of 1 turns the template off; any other value, e.g. 0 or 2, sets IsUse
        // to 1.
        if (Show == 1)
        {
            order.IsUse = 0;
        }
        else
        {
            order.IsUse = 1;
        }
        SSF_OrderComTempleteManager.ModifySSF_OrderComTemplete(order);
        // Rebinding reloads every template so the row reflects the saved flag.
        InitList();
    }
}
