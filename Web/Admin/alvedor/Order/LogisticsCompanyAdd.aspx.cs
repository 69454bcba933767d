/*
 * ASP.NET page for adding a logistics company. Page_Load sends requests with no referrer away, and
 * the image button handler copies the form fields into a model, passes it to the manager's add
 * method and records the outcome in a hidden field.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
public class Admin_alvedor_Order_LogisticsCompanyAdd : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox CompanyName;
    protected TextBox URL;
    protected TextBox Phone;
    protected TextBox Email;
    protected TextBox LinkMan;
    protected RadioButtonList State;
    protected TextBox Deciption;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Requests with no Referer header, such as a typed address, are redirected to the admin
        // default page.
        if (this.Request.UrlReferrer == null)
        {
            this.Response.Redirect("../default.aspx");
        }
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        DALTELIX.Models.SSF_LogisticsCompany model = new DALTELIX.Models.SSF_LogisticsCompany();       
        model.Name = CompanyName.Text.Trim();
        model.URL = URL.Text.Trim();
        model.Phone = Phone.Text.Trim();
        model.Email = Email.Text.Trim();
        model.LinkMan = LinkMan.Text.Trim();
        model.State = Convert.ToInt32(State.SelectedValue);
        // Unlike the other fields, the description is stored untrimmed.
        model.Deciption = Deciption.Text;
        // Any non-null return from the add call counts as success.
        if (DALTELIX.BLL.SSF_LogisticsCompanyManager.AddSSF_LogisticsCompany(model) != null)
        {
            // The value is an image path and a follow-up page separated by a comma; the failure
            // value leaves the page part empty.
            this.hfMessage.Value = "images/success.gif,LogisticsCompany.aspx";
        }
        else
        {
            this.hfMessage.Value = "images/fail.gif,";
        }          
    }
}
