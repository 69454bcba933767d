public partial class Admin_alvedor_Product_ProAllEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
    protected global::System.Web.UI.WebControls.TextBox titile;
    protected global::System.Web.UI.WebControls.TextBox titile1;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.WebControls.TextBox num;
    protected global::System.Web.UI.WebControls.TextBox num1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage1;
    protected global::System.Web.UI.WebControls.TextBox miao;
    protected global::System.Web.UI.WebControls.TextBox miao1;
    protected global::System.Web.UI.WebControls.Button Button3;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage2;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
    protected global::System.Web.UI.WebControls.TextBox main;
    protected global::System.Web.UI.WebControls.Button Button4;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage3;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
    protected global::System.Web.UI.WebControls.TextBox mainprice;
    protected global::System.Web.UI.WebControls.Button Button5;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage4;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList3;
    protected global::System.Web.UI.WebControls.TextBox txtnum;
    protected global::System.Web.UI.WebControls.Button Button6;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage5;
    protected global::System.Web.UI.WebControls.TextBox txtg;
    protected global::System.Web.UI.WebControls.Button Button7;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage6;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
