public partial class Admin_alvedor_Order_OrderShow
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.Label FormId;
    protected global::System.Web.UI.WebControls.Label Manager;
    protected global::System.Web.UI.WebControls.Label UserId;
    protected global::System.Web.UI.WebControls.Label AddDate;
    protected global::System.Web.UI.WebControls.Label Ip;
    protected global::System.Web.UI.WebControls.Label GatherName;
    protected global::System.Web.UI.WebControls.Label Telphone;
    protected global::System.Web.UI.WebControls.Label Mobile;
    protected global::System.Web.UI.WebControls.Label PostCode;
    protected global::System.Web.UI.WebControls.Label Email;
    protected global::System.Web.UI.WebControls.Label Address;
    protected global::System.Web.UI.WebControls.Label Introduction;
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
    protected global::System.Web.UI.WebControls.Label ProPrice;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.Label Label3;
    protected global::System.Web.UI.WebControls.Label Label4;
    protected global::System.Web.UI.WebControls.Label Label5;
    protected global::System.Web.UI.WebControls.Label PayType;
    protected global::System.Web.UI.WebControls.Label PostType;
    protected global::System.Web.UI.WebControls.Label PostPrice;
    protected global::System.Web.UI.WebControls.Label Price;
    protected global::System.Web.UI.WebControls.Label IsUseInvoice;
    protected global::System.Web.UI.WebControls.Label InvoicesRise;
    protected global::System.Web.UI.WebControls.Label ImpostMoney;
    protected global::System.Web.UI.WebControls.Label UsIntroductions;
    protected global::System.Web.UI.WebControls.Label LogisticsCompany;
    protected global::System.Web.UI.WebControls.Label DeliveryNum;
    protected global::System.Web.UI.WebControls.Label PostTime;
    protected global::System.Web.UI.WebControls.DropDownList ReTime;
    protected global::System.Web.UI.WebControls.Repeater Repeater2;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
