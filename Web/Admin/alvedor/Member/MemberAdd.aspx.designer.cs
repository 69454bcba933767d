#pragma warning disable 1591

/// <summary>
/// Admin_alvedor_Member_MemberAdd
/// </summary>
public partial class Admin_alvedor_Member_MemberAdd : global::System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
    
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.WebControls.TextBox UserId;
    protected global::System.Web.UI.WebControls.HiddenField HiddenPass;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.DropDownList MemberDJ;
    protected global::System.Web.UI.WebControls.TextBox JF;
    protected global::System.Web.UI.WebControls.TextBox Email;
    protected global::System.Web.UI.WebControls.TextBox TrueName;
    protected global::System.Web.UI.WebControls.RadioButtonList Sex;
    protected global::System.Web.UI.WebControls.TextBox BirthDate;
    protected global::System.Web.UI.WebControls.TextBox IDCard;
    protected global::System.Web.UI.WebControls.TextBox Phone;
    protected global::System.Web.UI.WebControls.TextBox Mobile;
    protected global::System.Web.UI.WebControls.DropDownList Province;
    protected global::System.Web.UI.WebControls.DropDownList City;
    protected global::System.Web.UI.WebControls.DropDownList Area;
    protected global::System.Web.UI.WebControls.TextBox Code;
    protected global::System.Web.UI.WebControls.TextBox Address;
    protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    protected global::System.Web.UI.WebControls.HiddenField hfMessage;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Profile 属性。
    /// </summary>
    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// ApplicationInstance 属性。
    /// </summary>
    protected global::System.Web.HttpApplication ApplicationInstance {
        get {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
}


#pragma warning restore 1591
