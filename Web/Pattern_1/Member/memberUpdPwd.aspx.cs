/*
 * Serves the member page for changing a password. On load it reads config record 1, redirects to
 * /Close.aspx when that record's IsClose is 1, and registers a startup script. The public Get
 * methods return the header, footer, home link, template path and title, all built from the config
 * record held in the field cf. The submit handler finds the member by the UserId in the "login"
 * cookie and checks the MD5 hash of the old password. It then saves the new hash, may send and log
 * a short message, and sends the user to log out.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using NVelocity;

public partial class Pattern_1_Member_memberUpdPwd : System.Web.UI.Page
{
    /// <summary>
    /// Loaded once per page instance when the page object is created, and read by every Get method
    /// below.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        DALTELIX.Models.SSF_Config cfmodel = new DALTELIX.Models.SSF_Config();
        cfmodel = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
        if (cfmodel.IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
        }
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);

    }
    #region 计算头部
    /// <summary>
    /// 本页头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> filelist = new List<string>();
        var Header = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out filelist, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // Only the text after the first container"> marker is returned. For example, "<body><div
        // class="container">X" yields "X". If the marker is missing, CheckHeader handles it
        // instead.
        if (Header.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return Header.Substring(Header.IndexOf("container\">") + "container\">".Length);
    }
    protected string CheckHeader()
    {
        // Falls back to the home page when there is no referrer. The URL is JavaScript-encoded so
        // it sits inside the quoted location.href literal.
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
        // Returns an empty string, so the page's header area renders nothing after the alert
        // script.
        return "";
    }
    #endregion
    #region 计算底部
    /// <summary>
    /// 本页底部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> filelist = new List<string>();
        var Bottom = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out filelist, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Removes closing form, body and html fragments from the rendered footer and fills the
        // $path placeholder with GetUrl.
        return Bottom.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    #endregion
    #region 计算导航
    /// <summary>
    /// 本页nav
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // IsHtml 0 links to the .aspx home page, and any other value links to the .html one.
        if (cf.IsHtml == 0) { return "/Default.aspx"; }
        return "/Default.html";
    }  
    #endregion
    #region 计算地址
    /// <summary>
    /// 本页地址
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        DALTELIX.Models.SSF_ModelType Mt = DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/blue" gives "/HTMLModel/blue".
        return "/HTMLModel" + Mt.MUrl;
    }
    #endregion
    #region 计算标题
    /// <summary>
    /// 本页标题
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {        
        return "用户中心 - 修改密码" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
    #endregion
    /// <summary>
    /// 修改密码
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        HttpCookie cookie = Request.Cookies["login"];
        string loginname = cookie.Values["UserId"].ToString();
        DALTELIX.Models.SSF_Member model = DALTELIX.BLL.Pattern_Member.MemberManager.GetSSF_MemberByUserId(loginname);
        // The entered password is trimmed before hashing. The result is compared by exact string
        // equality, so the stored value must be in the same hash format.
        string oldp = FormsAuthentication.HashPasswordForStoringInConfigFile(oldPwd.Text.Trim(), "MD5");
        if (model.PassWord == oldp)
        {
            model.PassWord =FormsAuthentication.HashPasswordForStoringInConfigFile(newpwd.Text.Trim(), "MD5");
            // The message and the logout redirect only follow a successful save. A failed save
            // shows a busy alert and goes back.
            if (DALTELIX.BLL.SSF_MemberManager.ModifySSF_Member(model))
            {
                // The message is sent only when getTrueFalse(4) is true and a non-empty phone
                // value is found for this UserId.
                if (ShortInterFace.getTrueFalse(4) && ShortInterFace.getTelphoneNaN(cookie.Values["UserId"].ToString()) != "")
                {
                    List<string> cvString = new List<string>();
                    cvString.Add(DALTELIX.BLL.SSF_ShortMessageManager.GetOnlySSF_ShortMessages(4 + ""));
                    cvString.Add(newpwd.Text.Trim());
                    // The stored message text and the new password are merged by getContentValue,
                    // then PValueList applies the member's UserId.
                    string needString = ShortInterFace.getContentValue(cvString, 4);
                    needString = ShortInterFace.PValueList(needString, cookie.Values["UserId"].ToString());
                    string isSend = ShortInterFace.getSend(needString);
                    DALTELIX.Models.SSF_ShortMessageThink model1 = new DALTELIX.Models.SSF_ShortMessageThink();
                    // A log row is added whatever the send returned, and its state is derived from
                    // isSend.
                    model1.SetState = ShortInterFace.stateValue(isSend);
                    model1.MemberUid = cookie.Values["UserId"].ToString();
                    model1.ShortContent = ShortInterFace.contentIm;
                    model1.StarTime = DateTime.Now;
                    DALTELIX.BLL.SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(model1);
                }
                Response.Write("<script>alert('修改成功!请重新登录');location='LoginOut.aspx';</script>");
            }
            else
            {
                Response.Write("<script>alert('服务器正忙,请稍后再试!');history.back();</script>");
            }
        }
        else
        {
            // A wrong old password changes nothing and returns the user to the form.
            Response.Write("<script>alert('旧密码输入错误!');history.back();</script>");
        }
    }
}
