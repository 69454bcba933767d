/*
 * On first load, reads configuration record 1, redirects if it is closed, and writes a template
 * rendered from its Model value.
 */
using System;
using System.Collections.Generic;
using DALTELIX.Models;

public partial class Pattern_1_Public_FriendLink : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
           
            DALTELIX.Models.SSF_TempleteParamter param =new  DALTELIX.Models.SSF_TempleteParamter ();
            param.Scf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            // Redirect without a second argument ends the response, so nothing below runs.
            if (param.Scf.IsClose == 1) { Response.Redirect("/Close.aspx"); }
            param.FG = param.Scf.Model.ToString();
           
            List<string> s = new List<string>();
            // GetModelBorder fills s, which the context builder then receives; argument order
            // ensures this.
            Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(param.Scf.Model.ToString().Trim(),(int)PublicMethodClass.PageType.FriendLinkPage,out s), DALTELIX.CreateTemplate.MakePageRoot.GetFriengLinkVelocityContext(param,s))+DALTELIX.WEB.CopyrightUpdate.PageASK);
        }

    }
}
