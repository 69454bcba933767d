using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;
using NVelocity;
using NVelocity.Context;
using DALTELIX.WEB;
using DALTELIX.Models;

public class Pattern_1_Class_IntegralToCoupon : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Rendering runs only on the first request; postbacks write nothing.
        if (!Page.IsPostBack)
        {
            SSF_TempleteParamter SP = new SSF_TempleteParamter();

            // Settings always come from config record 1.
            SP.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);

            // IsClose equal to 1 marks the shop as shut.
            if (SP.Scf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }

            SP.FG = SP.Scf.Model.ToString();//边框样式 

            List<string> ls = new List<string>();


            // The layout value and the page type select the template; GetModelBorder fills ls through its out
            // parameter, and that list is handed to the context builder, so the template must be
            // resolved before the context.
            Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(SP.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.IntegralToCouponPage, out ls), MakePageRoot.GetIntegralToCouponVelocityContext(SP, ls)) + CopyrightUpdate.PageASK);
        }
    }

}
