/*
 * Lists product-class records one page at a time in a repeater and keeps a pager of first,
 * previous, next and last links, a page dropdown and current/total labels in step with it. Each
 * navigation handler calls GetGg to bind the requested page from SSF_ProClassManager and then
 * getFooter to rebuild the pager for that same page, so both calls must get the same number. The
 * current page is kept as lblp's text and the page count as the dropdown's item count, and
 * handlers read them back on postback.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Sql;
using DALTELIX.BLL;
using System.Web.SessionState;
using System.Web.Profile;
public class Admin_alvedor_System_ClassType : System.Web.UI.Page, IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater rptClass;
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
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// A first request with no referrer is redirected away. Without a pageIndex query value, only
    /// the resize script runs and no data is bound; with one, that page is bound and the pager is
    /// built for it.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value != "" ? "" : BLLAjaxLogic.GetAdminMessage("模板管理")) + "','ClassType');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetGg(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"]));
            }
        }
    }

    /// <summary>
    /// Only the exact string "0" maps to the wrong image; any other value, including null, maps to
    /// the right image.
    /// </summary>
    public string GetIsShow(string isShow)
    {
        if (isShow == "0")
        {
            return "../Images/wrong.gif";
        }
        else
        {
            return "../Images/right.gif";
        }
    }

    /// <summary>
    /// A zero page count is raised to 1 so the dropdown always has an item to select. For page 3 of
    /// 3, next and last are disabled while first and previous stay enabled; for page 1 of 1, all
    /// four are disabled.
    /// </summary>
    public void getFooter(int page)
    {
        int pageCount = SSF_ProClassManager.GetPageCount();

        if (pageCount == 0)
            pageCount = 1;
        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < pageCount; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        if (pageCount == page)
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
        if (!(lblp.Text.Equals("1")))
        {
            GetGg(1);
            getFooter(1);
        }
    }
    protected void GetGg(int page)
    {
        rptClass.DataSource = SSF_ProClassManager.GetSSF_ProClasses(page);
        rptClass.DataBind();
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, which is never below the item count, so nothing
        // happens; otherwise the jump only happens when the selected page is before the last one.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetGg(ddlp.Items.Count);
            getFooter(ddlp.Items.Count);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        // Skipping this on page 1 keeps the previous-page request from asking for page 0.
        if (!(lblp.Text.Equals("1")))
        {
            GetGg(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            GetGg(Convert.ToInt32(lblp.Text) + 1);
            getFooter(Convert.ToInt32(lblp.Text) + 1);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The label is set here as well as in getFooter, and it is later read back as the current
        // page.
        lblp.Text = ddlp.SelectedValue;
        GetGg(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
}
