/*
 * Code-behind for a member page that lists a user's member-change records in Repeater1 and
 * supplies helper methods that the markup calls while rendering. On first load, Page_Load
 * redirects to /Close.aspx when config record 1 has IsClose equal to 1. Without a "login" cookie
 * it redirects to the login page; otherwise GetMessage binds that user's records. GetHeader and
 * GetBottom render NVelocity head and foot templates for the configured model. The per-row helpers
 * look up a gift by id or format a record by its type code.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.WEB;

using NVelocity;
using NVelocity.Exception;
using NVelocity.App;


public class Pattern_1_Member_MyGift : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected Repeater Repeater1;
    protected Label NoMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Loaded from config record 1 when the page instance is constructed. GetHeader, GetBottom,
    /// GetDefaltNav and GetUrl all read this shared value.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    public Pattern_1_Member_MyGift()
    {

    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config model = new SSF_Config();
            model = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (model.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie cookie = Request.Cookies["login"];
            // GetMessage reads the cookie's UserId without a null check, so it relies on this
            // redirect having already happened for a missing cookie.
            if (cookie == null || cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                GetMessage();
            }
        }
        // This sits outside the IsPostBack check, so the script is registered on postbacks too.
        ScriptManager.RegisterStartupScript(Page, this.GetType(), "", CopyrightUpdate.PageASK, false);

    }
    public string GetHeader()
    {
        List<string> fil = new List<string>();
        string a = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out fil, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));

        // The header template must contain `container">`. Only the text after its first occurrence
        // is returned, so `<div class="container">X` yields "X". Without that marker, CheckHeader
        // writes an alert script and returns an empty string.
        if (a.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return a.Substring(a.IndexOf("container\">") + "container\">".Length);

    }
    protected string CheckHeader()
    {
        String urlReferrer = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();//来源页
        // The referrer is JavaScript-encoded because it is embedded inside a quoted string in the
        // script.
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(urlReferrer) + "';</script>");
        return "";
    }
    public string GetBottom()
    {

        List<string> fil = new List<string>();
        string a = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out fil, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));

        // Closing form, body and html tags are stripped from the footer. $path becomes the
        // template folder, so an MUrl of "/a/" gives "/HTMLModel/a/".
        return a.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());


    }

    public string GetDefaltNav()
    {
        // IsHtml 0 links to the dynamic page; any other value links to the static one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }
    public string GetUrl()
    {
        SSF_ModelType smt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + smt.MUrl;
    }
    public string GetTitle()
    {
        return "用户中心 - 我的礼品" + CopyrightUpdate.copyright;
    }

    //取得会员变动列表
    protected void GetMessage()
    {

        HttpCookie cookie = Request.Cookies["login"];
        string userid = cookie.Values["UserId"].ToString();
        List<SSF_MemberChange> changes = SSF_MemberChangeManager.GetSSF_MemberChangeByUserId(userid, 0, 5) as List<SSF_MemberChange>;
        if (changes.Count > 0)
        {
            Repeater1.DataSource = changes;
            Repeater1.DataBind();
        }
        else
        {

            // Binding a null source clears rows from an earlier bind, for example after the last
            // record is deleted.
            Repeater1.DataSource = null;
            Repeater1.DataBind();
            NoMessage.Visible = true;
        }
    }
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "del")
        {
            int id = Convert.ToInt32(e.CommandArgument.ToString());
            SSF_MemberChangeManager.DeleteSSF_MemberChangeById(id);
        }
        // The rebind runs after every command, not only "del", so the list reflects any deletion.
        GetMessage();
    }
    public string GetGiftPic(string id)
    {
        SSF_Gift sg = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(id));
        if (sg != null)
        {
            return MakePublicManager.GetBigPicOk(sg.GiftPic, "75", "75", sg.GiftName, sg.Id.ToString());
        }
        // "0" is returned when no gift matches the id. GetGiftName and GetJf use the same
        // fallback, and each of the three helpers fetches the gift separately.
        return "0";
    }
    public string GetGiftName(string id)
    {
        SSF_Gift sg = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(id));
        if (sg != null)
        {
            return sg.GiftName;
        }
        return "0";
    }
    public string GetJf(string id)
    {
        SSF_Gift sg = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(id));
        if (sg != null)
        {
            return sg.NeedJf.ToString();
        }
        return "0";
    }
    public string GetGift(string type, string jf)
    {
        // Type "0" shows the passed jf value, and type "5" shows fixed text. Any other type yields
        // an empty string, and GetDate uses the same codes.
        if (type == "0")
        {
            return jf;
        }
        if (type == "5")
        {
            return "系统赠送";
        }
        return "";
    }
    public string GetDate(string type, string date)
    {
        if (type == "0")
        {
            return "兑换时间" + date;
        }
        if (type == "5")
        {
            return "赠送时间" + date;
        }
        return "";
    }
}
