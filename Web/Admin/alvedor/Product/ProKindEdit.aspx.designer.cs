public partial class Aadmin_Product_Content_ProKindEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox txtTypeName;
    protected global::System.Web.UI.WebControls.TextBox txtTypeNameContent;
    protected global::System.Web.UI.WebControls.Repeater rptBrand;
    protected global::System.Web.UI.WebControls.Repeater rptproperty;
    protected global::System.Web.UI.WebControls.Repeater rptSpecification;
    protected global::System.Web.UI.WebControls.HiddenField hid_Propertys;
    protected global::System.Web.UI.WebControls.HiddenField hid_Specifications;
    protected global::System.Web.UI.WebControls.Button btn_Ok_AboutSpecificationsValues;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
