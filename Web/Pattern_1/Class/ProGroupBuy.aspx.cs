/*
 * Renders the group-buy page from configuration record 1, redirecting when the site is closed and
 * otherwise writing a merged NVelocity template.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using System.Collections.Generic;
using DALTELIX.WEB;

public partial class Pattern_1_Class_ProGroupBuy : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        //控制配置类
        SSF_TempleteParamter ttpm = new SSF_TempleteParamter();
        ttpm.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
        // When IsClose is 1 the redirect ends the response, so no template is rendered.
        if (ttpm.Scf.IsClose == 1)
        {
            Response.Redirect("/Close.aspx");
        }
        ttpm.FG = ttpm.Scf.Model.ToString();
        List<string> li = new List<string>();
        // Arguments run left to right, so GetModelBorder fills li through its out parameter before
        // the context builder receives it.
        Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(ttpm.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProGroupBuyPage, out li), DALTELIX.CreateTemplate.MakePageRoot.GetProGroupBuyVelocityContext(ttpm, li)) + CopyrightUpdate.PageASK);
    }
}
