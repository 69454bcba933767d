public partial class Admin_alvedor_Promotion_GiftEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox GiftName;
    protected global::System.Web.UI.WebControls.Image lipin;
    protected global::System.Web.UI.WebControls.HiddenField hidBGPic;
    protected global::System.Web.UI.WebControls.TextBox NeedJf;
    protected global::System.Web.UI.WebControls.TextBox MartPrice;
    protected global::System.Web.UI.WebControls.TextBox Stocks;
    protected global::System.Web.UI.WebControls.TextBox ChangeNum;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeP;
    protected global::System.Web.UI.WebControls.TextBox SearchTimeN;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.HtmlControls.HtmlTextArea Synopsis;
    protected global::System.Web.UI.WebControls.ImageButton imgUpdate;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
