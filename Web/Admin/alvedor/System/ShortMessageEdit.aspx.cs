/*
 * Admin page for editing one short message and its star flag, keyed by the Id request value. First
 * load fills the label, text box and check box; the save click writes the star state, then the
 * text, and reports through hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Admin_alvedor_System_ShortMessageEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HiddenField HiddenField1;
    protected Label lblType;
    protected CheckBox cboMessageStar;
    protected TextBox UpdatePro;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // A first request with no referrer goes back to the admin default page before Id is
            // read.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;

            }
            
            lblType.Text = DALTELIX.BLL.SSF_ShortMessageManager.getType(Request["Id"]);
            getContent(Request["Id"]);
            // Id is kept in HiddenField1 so the save handler can reuse it on postback.
            HiddenField1.Value = Request["Id"];
            cboMessageStar.Checked = DALTELIX.BLL.SSF_StarStateManager.GetExistSSF_StarStatesById(Convert.ToInt32(HiddenField1.Value)) == 1 ? true : false;
        }
    }

    /// <summary>
    /// 获取短消息内容
    /// </summary>
    protected void getContent(string tid)
    {
        UpdatePro.Text = DALTELIX.BLL.SSF_ShortMessageManager.GetOnlySSF_ShortMessages(tid);
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        DALTELIX.Models.SSF_StarState lei = new DALTELIX.Models.SSF_StarState();
        lei.StarOrder = cboMessageStar.Checked == true ? 1 : 0;
        lei.Id = Convert.ToInt32(HiddenField1.Value);
        DALTELIX.BLL.SSF_StarStateManager.ModifySSF_StarState(lei);

        string tid = UpdatePro.Text;
        if (DALTELIX.BLL.SSF_ShortMessageManager.GetOnlyUSSF_ShortMessages(HiddenField1.Value, tid) == true)
        {
            // hfMessage holds an image path and a target page separated by a comma; failure leaves
            // the page part empty.
            hfMessage.Value = @"images/success.gif,ShortMessage.aspx";
        }
        else
        {
            hfMessage.Value = @"images/fail.gif,";
        }
    }
}
