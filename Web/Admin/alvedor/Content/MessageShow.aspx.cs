/*
 * An admin page that shows one stored message, chosen by the Id query-string value, and lets a
 * reviewer set its review status, edit its content or save a reply. Each action handler reloads
 * the record by Id, changes one field, saves it through SSF_MessageManager and calls GetMessage to
 * refresh the labels and text boxes.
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
public class Admin_alvedor_Content_MessageShow : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Subject;
    protected Label AddDate;
    protected Label UserName;
    protected Label Email;
    protected Label Phone;
    protected Label Pass;
    protected LinkButton lbYes;
    protected LinkButton lbNo;
    protected TextBox Content;
    protected ImageButton ImageButton1;
    protected HiddenField hfMessage;
    protected TextBox Replay;
    protected ImageButton ImageButton2;
    protected HiddenField hd1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request.UrlReferrer == null)//防止用户在地址里直接输入，控制默认地址！
        {
            Response.Redirect("../default.aspx");
        }
        // Fields are filled only on first load, so text typed into Content or Replay is still
        // there when the postback that saves it runs.
        if (!this.Page.IsPostBack)
        {
            GetMessage();
        }
    }
    protected void GetMessage()
    {
        // Convert.ToInt32 turns a missing Id (null) into 0 and throws on non-numeric text.
        int sid = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Message model = SSF_MessageManager.GetSSF_MessageById(sid);
        UserName.Text = model.UserName;
        Subject.Text = model.Subject;
        Email.Text = model.Email;
        Phone.Text = model.Phone;
        AddDate.Text = model.AddDate.ToString();
        Content.Text = model.Content;
        Replay.Text = model.Replay;
        Pass.Text = GetPass(model.Pass);
    }

    /// <summary>
    /// Maps the stored status to a Chinese label: 0 unprocessed, 1 approved, 2 rejected; any other
    /// value, such as 5, gives the error label.
    /// </summary>
    public string GetPass(int pass)
    {
        if (pass == 0)
        {
            return "未处理";
        }
        else if (pass == 1)
        {
            return "通过审核";
        }
        else if (pass == 2)
        {
            return "未通过审核";
        }
        else
        {
            return "错误";
        }
    }
    protected void lbYes_Click(object sender, EventArgs e)
    {
        int sid = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Message model = SSF_MessageManager.GetSSF_MessageById(sid);
        // Status 1 is the value GetPass shows as approved; lbNo_Click stores 2 for rejection.
        model.Pass = 1;
        SSF_MessageManager.ModifySSF_Message(model);
        GetMessage();
    }
    protected void lbNo_Click(object sender, EventArgs e)
    {
        int sid = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Message model = SSF_MessageManager.GetSSF_MessageById(sid);
        model.Pass = 2;
        SSF_MessageManager.ModifySSF_Message(model);
        GetMessage();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        int sid = System.Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Message model = SSF_MessageManager.GetSSF_MessageById(sid);
        // Only Content is taken from the form; every other field keeps the value just loaded.
        model.Content = Content.Text;
        SSF_MessageManager.ModifySSF_Message(model);
        GetMessage();
        // A comma-separated pair of a success image and a page name; the reply handler names
        // MessageList.aspx instead.
        hfMessage.Value = "images/success.gif,MessageShow.aspx";
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        int sid = Convert.ToInt32(Request.QueryString["Id"]);
        SSF_Message model = SSF_MessageManager.GetSSF_MessageById(sid);
        model.Replay = Replay.Text;
        SSF_MessageManager.ModifySSF_Message(model);
        GetMessage();
        hd1.Value = "images/success.gif,MessageList.aspx";
    }
}
