public partial class Admin_alvedor_Promotion_CXDateEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList ddlProClass;
    protected global::System.Web.UI.WebControls.DropDownList ddlProList;
    protected global::System.Web.UI.WebControls.TextBox BuyTitle;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox Cycle;
    protected global::System.Web.UI.WebControls.RadioButton rbDay;
    protected global::System.Web.UI.WebControls.RadioButton rbHour;
    protected global::System.Web.UI.WebControls.RadioButton rbMonth;
    protected global::System.Web.UI.WebControls.RadioButton rbYes;
    protected global::System.Web.UI.WebControls.RadioButton rbNo;
    protected global::System.Web.UI.WebControls.TextBox CxPrice;
    protected global::System.Web.UI.WebControls.CheckBox NoMState;
    protected global::System.Web.UI.WebControls.TextBox BuyCount;
    protected global::System.Web.UI.WebControls.TextBox MaxCount;
    protected global::System.Web.UI.WebControls.CheckBox State;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea tbxDescribe;
    protected global::System.Web.UI.WebControls.ImageButton imgUpdate;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
