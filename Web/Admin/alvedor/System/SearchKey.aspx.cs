/*
 * On the first GET, the page sends requests with no referrer to the default page. A request
 * without pageIndex only gets a resize script and has the hidden field set. Any other request
 * binds the repeater to all search keys and shows how many there are.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
public class Aadmin_System_Content_SearchKey : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected Label BrandClass;
    protected Label Count;
    protected Repeater rptSearchKey;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if(Request.UrlReferrer==null){
                Response.Redirect("../default.aspx");
                return;  
            }
            if (Request["pageIndex"] == null)
            {
                 // The admin message is passed to reSizeThisDiv only when hidOtherContrl is empty;
                 // otherwise an empty string is sent.
                 this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("系统管理") : "") + "','SearchKey');</script>");
                hidOtherContrl.Value = "p"; 
                return;
            }
          
            GetUnit();
        }
    }
    /// <summary>
    /// 取得搜索关键字
    /// </summary>
    protected void GetUnit()
    {
        rptSearchKey.DataSource = DALTELIX.BLL.SSF_SearchKeyManager.GetAllSSF_SearchKeys();
        rptSearchKey.DataBind();
        // The count comes from a second call to GetAllSSF_SearchKeys, not from the list bound
        // above.
        Count.Text = DALTELIX.BLL.SSF_SearchKeyManager.GetAllSSF_SearchKeys().Count.ToString();
    }
}
