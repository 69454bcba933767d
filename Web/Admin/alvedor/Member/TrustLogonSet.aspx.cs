/*
 * Shows the trust logon entries in a repeater, with an icon for each one's enabled flag, and lets
 * an admin switch that flag. A first visit with no pageIndex parameter only registers a
 * reSizeThisDiv script. A request with pageIndex binds the list. A row's button click flips the
 * flag, saves it and rebinds the list.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Data.SqlClient;

public class Admin_alvedor_Member_TrustLogonSet : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Repeater Repeater1;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region 属性
    /// <summary>
    /// Page请求端Profile属性
    ///  提供动态用户数据
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)Context.Profile; }
    }

    /// <summary>
    /// 获取为这个Page服务的HttpApplication。
    /// </summary>
    protected new HttpApplication ApplicationInstance
    {
        get { return Context.ApplicationInstance; }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Response.Redirect with one argument ends the response, so a request with no referrer
            // stops here.
            if (Request.UrlReferrer == null)
                Response.Redirect("../default.aspx");
            if (Request["pageIndex"] == null)
            {
                // reSizeThisDiv gets the admin message only while hidOtherContrl is empty, and an
                // empty string otherwise.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("会员管理") : "") + "','TrustLogonSet');</script>"); ;
                hidOtherContrl.Value = "p";
            }
            else
            {
                InitList();
            }
        }
    }

    /// <summary>
    /// 绑定信任登录列表
    /// </summary>
    public void InitList()
    {
        Repeater1.DataSource = SSF_TrustLogonManager.GetAllSSF_TrustLogons();
        Repeater1.DataBind();
    }

    /// <summary>
    /// 获取是否启用的图标路径
    /// </summary>
    public string GetIsShow(string show)
    {
        // Only "0" maps to the wrong icon; any other value, including empty, maps to the right
        // icon.
        if (show == "0")
        {
            return "../Images/wrong.gif";
        }
        else
        {
            return "../Images/right.gif";
        }
    }

    /// <summary>
    /// 切换信任登录的启用/禁用状态
    /// </summary>
    protected void lbIsUse_Click(object sender, EventArgs e)
    {
        // The button's NamingContainer is its repeater row, whose hfShow and hfId fields hold the
        // flag and the record id; int.Parse throws if either is empty.
        int isuse = int.Parse(((HiddenField)(((RepeaterItem)((ImageButton)sender).NamingContainer).FindControl("hfShow"))).Value);
        int id = int.Parse(((HiddenField)(((RepeaterItem)((ImageButton)sender).NamingContainer).FindControl("hfId"))).Value);

        SSF_TrustLogon model = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        // Only 1 counts as enabled: 1 becomes 0, and any other value, such as 0 or 2, becomes 1.
        if (isuse == 1)
        {
            model.IsUse = 0;
        }
        else
        {
            model.IsUse = 1;
        }
        SSF_TrustLogonManager.ModifySSF_TrustLogon(model);
        
        // Rebinding after the save makes the row show its new icon.
        InitList();
    }
}
