/*
 * Renders the promotions page on first load only: it reads the configuration with id 1 and sends
 * the visitor to /Close.aspx when that configuration's IsClose is 1. Otherwise it picks a page
 * template from the configured model and merges it through NVelocity with a context built from the
 * parameter object and blocks. Postbacks write nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using System.Collections.Generic;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.WEB;

public class Pattern_1_Class_CxActivity : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Casts the context profile to DefaultProfile, so the cast throws if another profile type is
    /// configured.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_TempleteParamter par = new SSF_TempleteParamter();
            par.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (par.Scf.IsClose == 1)
            {
                // One-argument Redirect ends the response, so a closed site skips rendering.
                Response.Redirect("/Close.aspx");
            }
            // FG keeps the untrimmed model text, unlike the trimmed value passed below.
            par.FG = par.Scf.Model.ToString();
            List<string> blocks;
            // The template is looked up from the configured model, trimmed, for the promotions page;
            // blocks receives the template's blocks, used by the velocity context.
            string template = PublicMethodClass.GetModelBorder(par.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.CxActivityPage, out blocks);
            Response.Write(NVelocityEncapsulation.writerThisPage(template, MakePageRoot.GetCxActivityVelocityContext(par, blocks)) + CopyrightUpdate.PageASK);
        }
    }

}
