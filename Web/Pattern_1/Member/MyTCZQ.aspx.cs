/*
 * Renders a member-only list page: on first load it sends visitors to a close page if the site
 * config marks the site closed, sends them to the login page if there is no "login" cookie, and
 * otherwise binds the records found for the cookie's user id into a repeater. Header, footer, home
 * link and static path come from NVelocity templates and model-type data, all driven by the config
 * record with id 1 held in the shared cf field.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Pattern_1_Member_MyTCZQ : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav1;
    protected System.Web.UI.WebControls.Repeater reptPopularize;
    protected System.Web.UI.WebControls.Label lbno;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    #region AppInstance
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
            return this.Context.ApplicationInstance;
        }
    }
    #endregion

    /// <summary>
    /// Loaded when the page object is constructed, so it is ready before Page_Load; the header,
    /// footer, home-link and URL methods all read its Model and IsHtml values.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            #region 判断网站是否关闭
            DALTELIX.Models.SSF_Config cf = new DALTELIX.Models.SSF_Config();
            cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            // A value of 1 means closed; Response.Redirect ends the response here, so the login
            // check does not run.
            if (cf.IsClose == 1) Response.Redirect("/Close.aspx");
            #endregion

            #region 判断是否登录
            HttpCookie login_cookie = Request.Cookies["login"];
            // No login cookie means the user is sent to the login page instead of seeing the list.
            if (login_cookie == null || login_cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                // The cookie's UserId subkey is the only identity used to choose which records are
                // listed.
                string userid = login_cookie.Values["UserId"].ToString();
                GetMessage(userid);
            }
            #endregion
        }
        // Sits outside the IsPostBack check, so the script is registered on every request,
        // postbacks included.
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }
    #region 页面头部底部信息
    /// <summary>
    /// 取头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> HeaderFooterArray = new List<string>();
        // Renders the head template of the configured model with a context filled from the config.
        string pageString = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out HeaderFooterArray, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf));
        if (pageString.IndexOf("container\">") == -1)
        {
            return this.CheckHeader();
        }
        // Keeps only the markup after the first `container">` marker, e.g. `<div
        // class="container">X` yields `X`; without the marker CheckHeader writes an alert script
        // and the header is empty.
        return pageString.Substring(pageString.IndexOf("container\">") + "container\">".Length);
    }

    /// <summary>
    /// 判断头部是否符合规划错误提示
    /// </summary>
    /// <returns></returns>
    protected string CheckHeader()
    {
        // Falls back to the site root page when the request has no referrer.
        string Url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(Url) + "');</script>"); ;
        return "";
    }
    /// <summary>
    /// 取尾部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> HeaderFooterArray = new List<string>();
        string pageString = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out HeaderFooterArray, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf));
        // Strips the closing form, body and html tags and replaces every $path with the model's
        // static folder from GetUrl.
        return pageString.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// 取网站首页路径文件名
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // IsHtml set to no links to the dynamic home page, any other value to the static one.
        if (cf.IsHtml == PublicEnumClass.is_html.no)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    /// <summary>
    /// 取静态连接地址
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        DALTELIX.Models.SSF_ModelType ModelTypeInfo = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // Static assets live under /HTMLModel followed by the model type's MUrl.
        return "/HTMLModel" + ModelTypeInfo.MUrl;
    }
    #endregion
    /// <summary>
    /// 页面标题
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {
        return "用户中心 - 提成赚取记录" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
    protected void GetMessage(string userid)
    {
        reptPopularize.DataSource = DALTELIX.BLL.SSF_TCPopularizeManager.GetPopularizeListByRecommend(userid);
        reptPopularize.DataBind();
        // The "no records" label is shown only when the list has zero items.
        if (DALTELIX.BLL.SSF_TCPopularizeManager.GetPopularizeListByRecommend(userid).Count == 0) lbno.Visible = true;
    }

    public string GetRes(string sta)
    {
        // Returns "否" for 0 and "是" for any other number; text that is not a number makes
        // Convert.ToInt32 throw a FormatException.
        if (Convert.ToInt32(sta) == 0) return "否";
        return "是";
    }
}
