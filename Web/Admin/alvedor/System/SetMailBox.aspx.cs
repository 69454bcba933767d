/*
 * Admin page for editing the single mail-settings record with id 1: its address, password and
 * three title and content pairs. On first load, Page_Load redirects requests that carry no
 * referrer, then GetMailBox fills the form. The click handler reloads the same record, copies the
 * trimmed form values onto it and saves it. The outcome is reported through hfMessage.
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

public class Admin_alvedor_System_SetMailBox : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox Email;
    protected TextBox Password;
    protected TextBox Pwd;
    protected TextBox FromTitle;
    protected HtmlTextArea FromContent;
    protected TextBox PwdTitle;
    protected HtmlTextArea PwdContent;
    protected TextBox RegTitle;
    protected HtmlTextArea RegContent;
    protected TextBox RegJHTitle;
    protected HtmlTextArea RegJHContent;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // Response.Redirect ends the response by default, so GetMailBox does not run for
            // requests that have no referrer header.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            GetMailBox();
        }
    }
    #region 获取邮件设置参数
    /// <summary>
    /// 获取邮件设置参数
    /// </summary>
    protected void GetMailBox()
    {
        // Both handlers use this fixed id, so this is the only settings row the page reads or
        // writes.
        SSF_MailBox MailBox = SSF_MailBoxManager.GetSSF_MailBoxById(1);
        Email.Text = MailBox.Email;
        //邮箱密码
        Password.Attributes["value"] = string.Empty;
        Pwd.Attributes["value"] = string.Empty;
        FromTitle.Text = MailBox.FromTitle;
        FromContent.Value = MailBox.FromContent;
        PwdTitle.Text = MailBox.PwdTitle;
        PwdContent.Value = MailBox.PwdContent;
        RegTitle.Text = MailBox.RegTitle;
        RegContent.Value = MailBox.RegContent;
        RegJHTitle.Text = MailBox.RegJHTitle;
        RegJHContent.Value = MailBox.RegJHContent;
        
    }
    #endregion

    /// <summary>
    /// 修改邮件设置参数
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
       
        // The record is fetched again first, so any property not assigned below keeps its stored
        // value when saved.
        SSF_MailBox MailBox = SSF_MailBoxManager.GetSSF_MailBoxById(1);
        MailBox.Email = Email.Text.Trim();
        // A blank or whitespace-only entry keeps the current password. Pwd is never read here.
        if (Password.Text.Trim().Length > 0)
        {
            MailBox.Password = Password.Text.Trim();
        }
        MailBox.FromTitle = FromTitle.Text.Trim();
        MailBox.FromContent = FromContent.Value.Trim();
        MailBox.PwdTitle = PwdTitle.Text.Trim();
        MailBox.PwdContent = PwdContent.Value.Trim();
        MailBox.RegContent = RegContent.Value.Trim();
        MailBox.RegTitle = RegTitle.Text.Trim();
        MailBox.RegJHTitle = RegJHTitle.Text.Trim();
        MailBox.RegJHContent = RegJHContent.Value.Trim();
        try
        {
            SSF_MailBoxManager.ModifySSF_MailBox(MailBox);
            // The value is an image path and a page name separated by a comma. On failure the page
            // part is empty.
            hfMessage.Value = "images/success.gif,SetMailBox.aspx";
        }
        catch
        {
            // Any exception from the save is caught and shows up only as this failure marker.
            hfMessage.Value = "images/fail.gif,";
        }

    }
}
