public partial class Admin_alvedor_Promotion_GroupBuyAdd
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.DropDownList ddlProClass;
    protected global::System.Web.UI.WebControls.DropDownList ddlProList;
    protected global::System.Web.UI.WebControls.TextBox GBTitle;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox Cycle;
    protected global::System.Web.UI.WebControls.RadioButton rbDay;
    protected global::System.Web.UI.WebControls.RadioButton rbHour;
    protected global::System.Web.UI.WebControls.RadioButton rbMonth;
    protected global::System.Web.UI.WebControls.RadioButton rbYes;
    protected global::System.Web.UI.WebControls.RadioButton rbNo;
    protected global::System.Web.UI.WebControls.TextBox Discount;
    protected global::System.Web.UI.WebControls.CheckBox State;
    protected global::System.Web.UI.WebControls.CheckBox NoMState;
    protected global::System.Web.UI.WebControls.TextBox BuyCount;
    protected global::System.Web.UI.WebControls.TextBox MaxCount;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea tbxDescription;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
}
