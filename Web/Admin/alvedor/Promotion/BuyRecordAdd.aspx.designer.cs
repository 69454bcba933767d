public partial class Admin_alvedor_Promotion_BuyRecordAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

    protected global::System.Web.UI.WebControls.DropDownList ddlProClass;

    protected global::System.Web.UI.WebControls.DropDownList ddlProList;

    protected global::System.Web.UI.WebControls.TextBox ProPrice;

    protected global::System.Web.UI.WebControls.TextBox BuyCount;

    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;

    protected global::System.Web.UI.WebControls.TextBox SearchTimeE;

    protected global::System.Web.UI.WebControls.TextBox BuyNumber;

    protected global::System.Web.UI.WebControls.ImageButton imbSubmit;

    protected global::System.Web.UI.WebControls.HiddenField hfMessage;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
