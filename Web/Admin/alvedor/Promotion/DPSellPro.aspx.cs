/*
 * Shows one page of products from SSF_ProductManager, using the filter argument "3", in a
 * repeater, with a pager beneath it. Navigation handlers each call GetDPSellProList and then
 * getFooter with the same page number. Between postbacks, lblp holds the current page, lblpc holds
 * the page count, and ddlp lists pages 1 to the count.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

public class Admin_alvedor_Promotion_DPSellPro : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptDPSellPro;
    protected Label lblp;
    protected Label lblpc;
    protected LinkButton hlfir;
    protected LinkButton hlp;
    protected LinkButton hln;
    protected LinkButton hlla;
    protected DropDownList ddlp;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get { return ((DefaultProfile)(this.Context.Profile)); }
    }   
    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request. A request with no referrer is redirected to
        // ../default.aspx.
        if(!Page.IsPostBack)
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            else
            {
                if (Request["pageIndex"]==null)
                {
                    // The admin message is passed only while hidOtherContrl is empty. The field is
                    // then set to "p", so later checks of it get an empty argument.
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("促销活动") : "") + "','DPSellPro');</script>");
                    hidOtherContrl.Value = "p";
                }
                else
                {
                    // pageIndex goes through Convert.ToInt32, so a non-numeric value throws a
                    // FormatException here.
                    GetDPSellProList(System.Convert.ToInt32(Request["pageIndex"].ToString()));
                    getFooter(System.Convert.ToInt32(Request["pageIndex"].ToString()));
                }
            }
    }

    protected void GetDPSellProList(int page)
    {
            rptDPSellPro.DataSource = SSF_ProductManager.GetProductListByCondition(page, "", "", "", "", "3", "", "", "", "","");
            rptDPSellPro.DataBind();
    }

    public void getFooter(int page)
    {
        // A count of 0 becomes 1 so the drop-down always has at least one entry. With 0 pages and
        // page 1, both the next/last and first/prev buttons end up disabled.
        int pagecount = SSF_ProductManager.GetPageCount("", "", "", "", "3", "", "", "", "","");
        if (pagecount == 0)
        {
            pagecount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pagecount.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < pagecount; i++)
        {
            ddlp.Items.Add(System.Convert.ToString((i+1)));
        }
        // If page is greater than pagecount, there is no matching item, and ListControl throws
        // ArgumentOutOfRangeException.
        ddlp.SelectedValue = page.ToString();
        if (pagecount == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;
        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }
        if (page == 1)
        {
            hlfir.Enabled = false;
            hlp.Enabled = false;
        }
        else
        {
            hlfir.Enabled = true;
            hlp.Enabled = true;
        }
    }
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetDPSellProList(1);
            getFooter(1);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection makes n 9999999, so the guard fails and nothing loads. Otherwise the
        // page jumps to ddlp.Items.Count, which is the last page number.
        int n = (ddlp.SelectedValue == "" ? 9999999 : System.Convert.ToInt32(ddlp.SelectedValue));
        if ((n < ddlp.Items.Count) && (!lblpc.Text.Equals("0")))
        {
            GetDPSellProList(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            // The new page is one below the page shown in lblp. Page 1 is excluded by the check
            // above.
            GetDPSellProList(System.Convert.ToInt32(lblp.Text) - 1);
            getFooter(System.Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {

        // The guard reads the drop-down selection, not lblp. With 5 pages and 3 selected, n=3<5,
        // so the page shown in lblp plus one is loaded.
        int n = (ddlp.SelectedValue == "" ? 9999999 : System.Convert.ToInt32(ddlp.SelectedValue));
        if ((n < ddlp.Items.Count) && (!lblpc.Text.Equals("0")))
        {
            GetDPSellProList(System.Convert.ToInt32(lblp.Text) + 1);
            getFooter(System.Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // getFooter later writes the same value to lblp again.
        lblp.Text = ddlp.SelectedValue;
        GetDPSellProList(System.Convert.ToInt32(ddlp.SelectedValue));
        getFooter(System.Convert.ToInt32(ddlp.SelectedValue));
    }
}
