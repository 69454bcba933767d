public partial class Admin_alvedor_Product_BatchUpload
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.DropDownList ddlUpload;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.FileUpload FileUpload;
    protected global::System.Web.UI.WebControls.Panel Panel1;
    protected global::System.Web.UI.WebControls.Panel Panel2;
    protected global::System.Web.UI.WebControls.Panel taobao;
    protected global::System.Web.UI.WebControls.Panel panalPaiPai;
    protected global::System.Web.UI.WebControls.ImageButton imbSure;
    protected global::System.Web.UI.WebControls.Button Upload;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
