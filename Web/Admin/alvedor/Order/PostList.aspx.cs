#pragma warning disable 1591

/// <summary>
///Admin_alvedor_Order_PostList 的声明
///</summary>
public class Admin_alvedor_Order_PostList : global::DALTELIX.PageClass.PostListPublic, global::System.Web.SessionState.IRequiresSessionState {
    
    /// <summary>
    ///Head1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    
    /// <summary>
    ///HidPSPC 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.HiddenField HidPSPC;
    
    /// <summary>
    ///hidOtherContrl 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.HiddenField hidOtherContrl;
    
    /// <summary>
    ///rptPostList 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.WebControls.Repeater rptPostList;
    
    /// <summary>
    ///form1 控件。
    ///</summary>
    /// <remarks>
    ///自动生成的字段。
    ///若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
    ///</remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    
    protected void Page_Load(object sender, global::System.EventArgs e) {
        if (!Page.IsPostBack) {
            // A GET with no referrer is sent back to the admin home instead of rendering.
            if (Request.UrlReferrer == null) {
                Response.Redirect("../default.aspx");
                return;
            }
            // Without a pageIndex query value the page only emits the resize script and returns;
            // the repeater is bound only when pageIndex is present, so the list loads on a later
            // request that supplies it.
            if (Request["pageIndex"] == null) {
                // The admin notice is fetched only while hidOtherContrl is empty; once set to "p"
                // below, later passes send an empty message.
                string message = hidOtherContrl.Value == "" ? global::DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("支付配送") : "";
                // The message is placed between single quotes in the script, so a quote inside it
                // would break the call.
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + message + "','PostList');</script>");
                hidOtherContrl.Value = "p";
                return;
            }
            InitList();
        }
    }
    
    public void InitList() {
        rptPostList.DataSource = global::DALTELIX.BLL.SSF_PostTypeManager.GetAllSSF_PostTypes();
        rptPostList.DataBind();
    }
}
