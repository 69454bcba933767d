/*
 * On first load, reads config record 1, sends visitors to the close page if the site is closed,
 * then merges the configured model's border template with a page context and writes the result
 * plus a trailing string to the response.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.SessionState;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;

public class Pattern_1_Class_IntegralToGift : System.Web.UI.Page, IRequiresSessionState
{
    protected new DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks write nothing, so only the initial request renders the page.
        if (!this.Page.IsPostBack)
        {
            SSF_TempleteParamter tempPara = new SSF_TempleteParamter();
            tempPara.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);

            // Response.Redirect with one argument ends the response by default, so nothing below
            // runs for a closed site.
            if (tempPara.Scf.IsClose == 1)
                Response.Redirect("/Close.aspx");

            tempPara.FG = tempPara.Scf.Model.ToString();
            List<string> blocks = new List<string>();
            // GetModelBorder fills blocks through its out parameter; it must run before
            // the context is built, which C# guarantees by evaluating arguments left to right.
            Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(tempPara.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.IntegralToGiftPage, out blocks), DALTELIX.CreateTemplate.MakePageRoot.GetIntegralToGiftVelocityContext(tempPara, blocks)) + DALTELIX.WEB.CopyrightUpdate.PageASK);

        }
    }
}
