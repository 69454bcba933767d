using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.BLL;
public class Pattern_1_Class_SecKill : System.Web.UI.Page
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile) this.Context.Profile; }
    }

    protected System.Web.HttpApplication ApplicationInstance
    {
        get { return this.Context.ApplicationInstance; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_TempleteParamter tp = new SSF_TempleteParamter();
            tp.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect with only a URL ends the response, so the rendering below never
            // runs for a closed site.
            if (tp.Scf.IsClose == 1)
            {
                this.Response.Redirect("/Close.aspx");
            }

            tp.FG = tp.Scf.Model.ToString();
            List<string> blocks = new List<string>();
            // C# evaluates arguments left to right, so GetModelBorder fills blocks through its out
            // parameter before GetSecKillVelocityContext receives that list.
            this.Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(tp.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.SecKillPage, out blocks), MakePageRoot.GetSecKillVelocityContext(tp, blocks))
                + DALTELIX.WEB.CopyrightUpdate.PageASK);
        }
    }
}
