public partial class Admin_alvedor_Order_Sptongji
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
    protected global::System.Web.UI.WebControls.Button Button3;
    protected global::Admin_alvedor_Order_DrawGrap4 dg;
    protected global::System.Web.UI.WebControls.DropDownList txtYear;
    protected global::System.Web.UI.WebControls.DropDownList Mons;
    protected global::System.Web.UI.WebControls.Button btn;
    protected global::System.Web.UI.WebControls.Label year;
    protected global::System.Web.UI.WebControls.Label mon;
    protected global::alvedor_Order_DrawGrap2 dg1;
    protected global::System.Web.UI.WebControls.DropDownList dlYear;
    protected global::System.Web.UI.WebControls.Button btn2;
    protected global::System.Web.UI.WebControls.Button btnQuerys;
    protected global::Admin_alvedor_Order_DrawGrap4 dg2;
}
