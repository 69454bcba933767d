public partial class Admin_alvedor_Order_PostTemplateEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox PostName;
    protected global::System.Web.UI.WebControls.TextBox qibuzhongliang;
    protected global::System.Web.UI.WebControls.TextBox jiajiazhongliang;
    protected global::System.Web.UI.WebControls.TextBox defaultqibu;
    protected global::System.Web.UI.WebControls.TextBox dafaultjia;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.HiddenField hidValues;
    protected global::System.Web.UI.WebControls.ImageButton imgAdd;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.WebControls.ListBox Province;
    protected global::System.Web.UI.WebControls.ListBox City;
    protected global::System.Web.UI.WebControls.ListBox Area;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
