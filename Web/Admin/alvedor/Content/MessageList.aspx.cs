/*
 * Lists messages from SSF_MessageManager in the rptManagesList repeater, with a pager footer. A
 * first request with no referrer is redirected. Without pageIndex it only registers a client
 * script; with pageIndex it binds that page. Each pager handler calls GetMessageList and then
 * getFooter with the same page number. getFooter writes the current page to lblp, the page count
 * to lblpc and the page list to ddlp, and the later handlers read those values back.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;

public partial class Admin_alvedor_Content_MessageList : DALTELIX.PageClass.MessageListPublic
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)base.Context.Profile;
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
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
            // A request with no referrer, such as one typed straight into the address bar, is sent
            // back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request["pageIndex"] == null)
            {
                // The admin message text goes into the script only while hidOtherContrl is still
                // empty.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("反馈信息") : "") + "','MessageList');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetMessageList(Convert.ToInt32(Request["pageIndex"].ToString()));
                getFooter(Convert.ToInt32(Request["pageIndex"].ToString()));
            }
        }
    }

    protected void GetMessageList(int page)
    {
        // The cutoff date passed to the list query is 100 years before today. It becomes today
        // when there is a time query value, or a pageCondition that is not empty and not
        // "undefined".
        DateTime _time = DateTime.Now.Date.AddYears(-100);
        if (Request.QueryString["time"] != null || (Request["pageCondition"] != null && Request["pageCondition"] != "" && Request["pageCondition"] != "undefined"))
        {
            _time = DateTime.Now.Date;
        }
        rptManagesList.DataSource = DALTELIX.BLL.SSF_MessageManager.GetAllSSF_MessageList(page, _time);
        rptManagesList.DataBind();
    }

    public void getFooter(int page)
    {
        DateTime _time = DateTime.Now.Date.AddYears(-100);
        // Here only the time query value narrows the cutoff used for the page count.
        if (Request.QueryString["time"] != null)
        {
            _time = DateTime.Now.Date;
        }
        int pageCount = DALTELIX.BLL.SSF_MessageManager.GetPageCount(_time);
        // A count of zero is shown as one page, so ddlp still has an item "1" to select.
        if (pageCount == 0)
        {
            pageCount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();
        ddlp.Items.Clear();
        // ddlp gets one item per page, so a pageCount of 3 gives the items "1", "2" and "3".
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
        if (!lblp.Text.Equals("1"))
        {
            GetMessageList(1);
            getFooter(1);
        }
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, so the test fails and nothing loads. With 3 items
        // and "2" selected, 2 < 3 holds and page 3 loads.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                GetMessageList(ddlp.Items.Count);
                getFooter(ddlp.Items.Count);
            }
        }
    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            GetMessageList(Convert.ToInt32(lblp.Text) - 1);
            getFooter(Convert.ToInt32(lblp.Text) - 1);
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
         if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
        {
            if (!lblpc.Text.Equals("0"))
            {
                // The guard reads the ddlp selection, but the next page number is worked out from
                // lblp.
                GetMessageList(Convert.ToInt32(lblp.Text) + 1);
                getFooter(Convert.ToInt32(lblp.Text) + 1);
            }
        }
    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // lblp is set from the selection before the rebind, and getFooter then writes the same
        // value again.
        lblp.Text = ddlp.SelectedValue;
        GetMessageList(Convert.ToInt32(ddlp.SelectedValue));
        getFooter(Convert.ToInt32(ddlp.SelectedValue));
    }
}
