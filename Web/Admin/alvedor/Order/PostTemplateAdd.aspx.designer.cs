public partial class Admin_alvedor_Order_PostTemplateAdd : System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.TextBox PostName;
    protected System.Web.UI.WebControls.TextBox qibuzhongliang;
    protected System.Web.UI.WebControls.TextBox jiajiazhongliang;
    protected System.Web.UI.WebControls.TextBox defaultqibu;
    protected System.Web.UI.WebControls.TextBox dafaultjia;
    protected System.Web.UI.WebControls.HiddenField hidValues;
    protected System.Web.UI.WebControls.ImageButton imgAdd;
    protected System.Web.UI.WebControls.HiddenField hfMessage;
    protected System.Web.UI.WebControls.ListBox Province;
    protected System.Web.UI.WebControls.ListBox City;
    protected System.Web.UI.WebControls.ListBox Area;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
