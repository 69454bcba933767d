/*
 * Adds a shipping type record from an admin form. On the first load it sends visitors with no
 * referrer back to the login page, then fills the logistics company checkbox list and the freight
 * template dropdown. On click, it copies the form fields into an SSF_PostType, saves it through
 * the manager, and reports the outcome in a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_Order_PostTypeAdd :System.Web.UI.Page
{

    //初始化页面
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {

            // The redirect comes before any data binding, so direct visits load no lists.
            if (Request.UrlReferrer == null)//判断是否是从外面页面进入本系统，判断是情况下定位到登录page_load事件
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetLogic();
            Getyf();
        }
    }

    private void Getyf()
    {
        this.drpyf.DataSource = DALTELIX.BLL.SSF_PostTemplateManager.GetAllSSF_PostTemplates();
        this.drpyf.DataTextField = "Name";
        this.drpyf.DataValueField = "Id";
        this.drpyf.DataBind();
        // The placeholder is inserted after DataBind so it stays first; choosing it stores IsUnify
        // as 0.
        this.drpyf.Items.Insert(0, "请选择运费模板");
        this.drpyf.Items[0].Value = "0";
    }

    private void GetLogic()
    {
        this.cboLogic.DataSource = DALTELIX.BLL.SSF_LogisticsCompanyManager.GetAllSSF_LogisticsCompanies();
        this.cboLogic.DataValueField = "Id";
        this.cboLogic.DataTextField = "Name";
        this.cboLogic.DataBind();
    }

    protected void ibAdd_Click(object sender, ImageClickEventArgs e)
    {


        SSF_PostType model = new SSF_PostType();
        // A non-numeric OrderId makes Convert.ToInt32 throw before anything is saved.
        model.OrderId = Convert.ToInt32(this.OrderId.Text.ToString());
        if (this.IsUse.SelectedValue == "1")
        {
            model.Show = 1;
        }
        else
        {
            model.Show = 0;
        }
        model.Scope = this.Scope.Text;
        model.TypeName = this.PostName.Text;
        model.IsUnify = Convert.ToInt32(this.drpyf.SelectedValue.ToString());

        string str = "";

        for (int i = 0; i < cboLogic.Items.Count; i++)
        {
            if (cboLogic.Items[i].Selected)
            {
                // The selected company names are joined, each followed by a comma: checking "A"
                // and "B" gives "A,B,", and checking none gives an empty string.
                str = str + cboLogic.Items[i].Text + ",";
            }
        }
        model.IsDefault = str;
        DALTELIX.Models.SSF_PostType ssf_postType = SSF_PostTypeManager.AddSSF_PostType(model);

        if (ssf_postType != null && ssf_postType.Id != 0)
        {
            // The value holds an image path and a follow-up page, separated by a comma; on failure
            // the page part is empty.
            this.hfMessage.Value = "images/success.gif,PostList.aspx";
        }
        else
        {
            this.hfMessage.Value = "images/fail.gif,";
        }
    }



}
