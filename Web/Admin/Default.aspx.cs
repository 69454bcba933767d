/*
 * Builds the admin home page for the admin named by the "Admin" cookie and sends visitors without
 * that cookie to Login.aspx. On the first request it loads the admin record by the cookie's
 * AdminId, emits the header HTML from GetCopyright as a client script block, and binds a
 * three-level menu. The levels are header items, body items nested under each header, and footer
 * items nested under each body item. The helper getters read the cookie again without a null
 * check, so they rely on Page_Load having found it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using System.Collections.Generic;
using DALTELIX.WEB;
using DALTELIX.Models;

public partial class Admin_Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Menus and header are built only on the first request; postbacks skip all of this.
        if (!this.Page.IsPostBack)
        {
            HttpCookie logincookie = Request.Cookies["Admin"];

            if (Request.Cookies["Admin"] != null)
            {
                ClientScript.RegisterClientScriptBlock(this.GetType(), "", GetCopyright());
                SSF_Admin admin = SSF_AdminManager.GetSSF_AdminByAdminId(logincookie.Values["AdminId"].ToString());
                // An admin with JiBie 0 passes "0" as the menu condition whatever Limits holds;
                // any other level passes its Limits string.
                string cd = admin.JiBie == 0 ? "0" : admin.Limits;

                // The second argument is always Limits, so the third menu level is filtered by
                // Limits even when the first two use "0".
                getInitialContent(cd, admin.Limits);//首次请求的权限菜单
            }
            else
            {
                Response.Redirect("Login.aspx");
            }
        }
    }


    /// <summary>
    /// 首次请求的权限菜单
    /// </summary>
    public void getInitialContent(string condition, string needScoundTool)
    {
        List<string> HeaderLi = SSF_MenuManager.getHeaderList(condition);
        rptHeaderTool.DataSource = HeaderLi;
        rptHeaderTool.DataBind();

        // The same header list feeds a second repeater whose items host the nested body repeaters.
        RptCreateSecountCount.DataSource = HeaderLi;
        RptCreateSecountCount.DataBind();

        // Items is only populated after DataBind above, so this loop must follow it.
        foreach (RepeaterItem item in RptCreateSecountCount.Items)
        {
            GetInitilBodyCotent(condition, item, needScoundTool);
        }
    }
    public void GetInitilBodyCotent(string condition, RepeaterItem e, string needScoundTool)
    {
        Repeater rptBodyTool = e.FindControl("rptBodyTool") as Repeater;
        // The nested repeater's DataMember, as set for that item, is passed as the parent key that
        // selects its body entries.
        rptBodyTool.DataSource = SSF_MenuManager.getBodyMenuList(condition, rptBodyTool.DataMember.ToString());
        rptBodyTool.DataBind();
        foreach (RepeaterItem item in rptBodyTool.Items)
        {
            GetInitilBodyFootCotent(needScoundTool, item);
        }
    }
    public void GetInitilBodyFootCotent(string condition, RepeaterItem e)
    {
        Repeater rptBodyLastTool = e.FindControl("rptBodyLastTool") as Repeater;
        // Footer entries are looked up by the Limits string, this item's DataMember and the fixed
        // "masterRoot" key.
        rptBodyLastTool.DataSource = SSF_MenuManager.getBodyFooterMenuList(condition, rptBodyLastTool.DataMember.ToString(), "masterRoot");
        rptBodyLastTool.DataBind();
    }

    public string GetTitle()
    {
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);

        return "管理后台" + CopyrightUpdate.copyright;
    }

    public string GetLiuLan()
    {

        DALTELIX.Models.SSF_Config modelConfig = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        // IsHtml 0 selects the dynamic home page and any other value the static one; the header's
        // preview link uses the result.
        if (modelConfig.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }

    /// <summary>
    /// 显示最后的IP地址
    /// </summary>
    public string GetPreLoginIp()
    {
        HttpCookie logincookie = Request.Cookies["Admin"];
        string userid = logincookie.Values["AdminId"].ToString();

        // A null result means no earlier login record, and the placeholder text is shown instead.
        if (SSF_LoginLogManager.GetPreLogByUserId(userid, 0) != null)
        {            
            return SSF_LoginLogManager.GetPreLogByUserId(userid, 0).LiginIp;
        }
        else
        {
            return "无";
        }
    }

    /// <summary>
    /// 显示最后的登陆时间
    /// </summary>
    public string GetPreLoginTime()
    {
        HttpCookie logincookie = Request.Cookies["Admin"];
        string userid = logincookie.Values["AdminId"].ToString();

        if (SSF_LoginLogManager.GetPreLogByUserId(userid, 0) != null)
        {
            return SSF_LoginLogManager.GetPreLogByUserId(userid, 0).LoginTime.ToString();
        }
        else
        {
            return "无";
        }
    }

    public string GetCopyright()
    {
        HttpCookie logincookie = Request.Cookies["Admin"];
        SSF_Admin admin = SSF_AdminManager.GetSSF_AdminByAdminId(logincookie.Values["AdminId"].ToString());
        string str = "";
        // The markup embeds the admin's name, level, previous login time and IP, the preview link
        // from GetLiuLan and the label from GetPow.
        str = "<div class=\"main\"><div id=\"thisChangeValue\"  class=\"order_tanchu\" style=\"z-index: 1; display: none;\"></div><div class=\"head\"><div class=\"head_s\"><div class=\"head_con\" headername=\"headerOprator\">" +
            admin.TrueName + "【" + SSF_AdminManager.GetJibie(admin.AdminId) + "】 上次登录时间：" + this.GetPreLoginTime() + " 上次登录IP：" + this.GetPreLoginIp() + "<br /> <a hrefs='" + this.GetLiuLan() + "' target=\"_blank\" class=\"scree\"></a><a href=\"#\" class=\"head_a\"><div class=\"exit\"></div>退出</a> <a href=\"#\" class=\"head_a\"><div class=\"login_again\"></div>重新登录</a> <a class=\"head_a\" href=\"#\"><div class=\"admin_index\"></div>管理首页</a><a hrefs=\"http://www.vendor.example/Server/Empower.html\">" + this.GetPow() + " </a><div class=\"clear\"> </div> </div>";

        return str;
    }
    protected string GetPow()
    {
        if (CopyrightUpdate.copyright != "" && CopyrightUpdate.PageASK != "")
        {
            return "未授权【免费】";
        }
        else
        {
            return "";
        }

    }


}
