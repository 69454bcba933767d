public partial class Admin_alvedor_Order_BankList
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;

    protected System.Web.UI.WebControls.HiddenField HidPSPC;

    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;

    protected System.Web.UI.WebControls.Repeater rptPostList;

    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
