using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class Admin_alvedor_Member_MemberNoticeAdd : System.Web.UI.Page
{
    #region 属性
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.TextBox txtTitle;

    protected global::System.Web.UI.HtmlControls.HtmlTextArea content1;

    protected global::System.Web.UI.WebControls.ImageButton imgAdd;

    protected global::System.Web.UI.WebControls.HiddenField hfMessage;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    #endregion

    #region 事件

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Only the first GET is checked: a request without a Referer header, such as a typed
            // URL, is sent to the default page, and Response.Redirect ends the response there.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }            
        }
    }

    /// <summary>
    /// Handles the Click event of the imgAdd control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.ImageClickEventArgs"/> instance containing the event data.</param>
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        DALTELIX.Models.SSF_Bulletin model = new DALTELIX.Models.SSF_Bulletin();
        model.Title = txtTitle.Text.Trim();
        if (Request.Cookies["Admin"] != null)
        {
            // The manager id is read from the AdminId subkey; without the Admin cookie ManageId is
            // left unset and the notice is still saved.
            model.ManageId = Request.Cookies["Admin"].Values["AdminId"];
        }
        model.ToTop = 0;
        model.Cont = content1.Value;
        model.UserDjList = "";
        model.AddDate = DateTime.Now;
        model.ShowXz = 1;
        DALTELIX.Models.SSF_Bulletin Bulletin = DALTELIX.BLL.SSF_BulletinManager.AddSSF_Bulletin(model);
        // A null result or an Id of 0 counts as a failed insert.
        if (Bulletin != null && Bulletin.Id!= 0)
        {
            // The value is "image,next page"; on failure the page part is left empty.
            hfMessage.Value = "images/success.gif,MemberNotice.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif," ;
        }
    }
    #endregion
}
