/*
 * Renders the product collocation page on the first request only. It loads site configuration
 * record 1, sends visitors to a close page when that record is marked closed, and otherwise writes
 * the page built from a layout template and a velocity context, followed by a fixed trailing
 * block.
 */
using System; 
using System.Collections.Generic;
using System.Web.UI; 
using System.Web.UI.WebControls;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;
using DALTELIX.BLL;

public class Pattern_1_Class_ProCollocation : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{

    /// <summary>
    /// Exposes the current request's profile, cast to the default profile type.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }

    /// <summary>  
    /// 页面数据加载  
    /// </summary>  
    protected void Page_Load(object sender, EventArgs e)
    {
        // Post-backs write nothing at all.
        if (!IsPostBack)
        {
            SSF_TempleteParamter smPara = new SSF_TempleteParamter();
            smPara.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect with only a URL ends the response, so nothing below runs while the
            // site is closed.
            if (smPara.Scf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            // FG carries the model number as text, and the same number, trimmed, selects the
            // layout below.
            smPara.FG = smPara.Scf.Model.ToString();
            List<string> templetList = new List<string>();
            // The layout for the collocation page is chosen by the configured model; GetModelBorder
            // fills templetList, and that list must be filled before the velocity context is built
            // from it.
            Response.Write(NVelocityEncapsulation.writerThisPage(
                PublicMethodClass.GetModelBorder(smPara.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProCollocationPage, out templetList),
                 MakePageRoot.GetProCollocationVelocityContext(smPara, templetList))
                 + CopyrightUpdate.PageASK);
        }
    }
          
}
