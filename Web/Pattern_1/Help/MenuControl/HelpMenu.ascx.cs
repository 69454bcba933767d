/*
 * Builds a help menu: on first load a repeater is bound to every help category, and as each
 * category row binds, a nested repeater in it is filled with that category's entries while the row
 * label switches from id to name. A config record loaded per control instance decides whether
 * links point to static pages or a query-string page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Pattern_1_Help_HelpMenu : System.Web.UI.UserControl
{
    protected Repeater Repeater1;

    /// <summary>
    /// Config record with id 1, read when the control is created; GetLink and GetUrl both depend on
    /// it.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            GetMenu();
        }
    }
    public void GetMenu()
    {
        Repeater1.DataSource = SSF_HelpTypeManager.GetAllSSF_HelpTypesList();
        Repeater1.DataBind();
    }

    public string GetLink(string Id,string Title)
    {
        // An IsHtml of 1 gives a static page, e.g. Id "5" yields Help_5.html; any other value
        // yields Help.aspx?helpId=5.
        if (cf.IsHtml == 1)
        {
            return "<a href='/Pattern_1/Help/Help_"+ Id +".html'>" + Title + "</a>";
        }
        else
        {
            return "<a href='/Pattern_1/Help/Help.aspx?helpId="+ Id +"'>" + Title +"</a>";
        } 
    }

    //获取模板路径
    public string GetUrl()
    {
        SSF_ModelType mode = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + mode.MUrl;
    }

    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator rows carry no category, so only data rows are filled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater objRepeater2 = (Repeater)e.Item.FindControl("Repeater2");
            Label lb = (Label)e.Item.FindControl("Label1");
            // Label1 arrives holding the category id as text; the id is read before the label is
            // overwritten below with the category name, so that overwrite must stay last.
            SSF_HelpType t = SSF_HelpTypeManager.GetSSF_HelpTypeById(Convert.ToInt32(lb.Text));
            if (objRepeater2 != null)
            {
                objRepeater2.DataSource = SSF_HelpManager.GetHelpByType(Convert.ToInt32(lb.Text));
                objRepeater2.DataBind();
            }
            lb.Text = t.TypeName;
        } 
        
    }
}
