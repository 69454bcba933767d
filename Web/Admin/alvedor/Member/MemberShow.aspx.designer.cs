public partial class Admin_alvedor_Member_MemberShow
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenId;
    protected global::System.Web.UI.WebControls.Label UserId;
    protected global::System.Web.UI.WebControls.Label lblDJ;
    protected global::System.Web.UI.WebControls.Label lblJF;
    protected global::System.Web.UI.WebControls.Label lblYE;
    protected global::System.Web.UI.WebControls.Label lblTG;
    protected global::System.Web.UI.WebControls.Label Email;
    protected global::System.Web.UI.WebControls.Label TrueName;
    protected global::System.Web.UI.WebControls.Label Sex;
    protected global::System.Web.UI.WebControls.Label BirthDate;
    protected global::System.Web.UI.WebControls.Label IDCard;
    protected global::System.Web.UI.WebControls.Label Phone;
    protected global::System.Web.UI.WebControls.Label Mobile;
    protected global::System.Web.UI.WebControls.Label Code;
    protected global::System.Web.UI.WebControls.Label Address;
    protected global::System.Web.UI.WebControls.Label lblDate;
    protected global::System.Web.UI.WebControls.Label lblIP;
    protected global::System.Web.UI.WebControls.Label OrderCount;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
}
