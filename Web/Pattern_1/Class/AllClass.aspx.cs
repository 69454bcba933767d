using System;
using DALTELIX.CreateTemplate;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.WEB;

public partial class Pattern_1_Class_AllClass : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks write nothing.
        if (!Page.IsPostBack)
        {
            //模板配置基础信息加载
            DALTELIX.Models.SSF_TempleteParamter t = new DALTELIX.Models.SSF_TempleteParamter();
            //取到模板配置信息
            t.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect ends the response here, so a closed site never reaches rendering.
            if (t.Scf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            t.FG = t.Scf.Model.ToString();
            // Replaced by GetModelBorder's out argument, which the velocity context then receives.
            List<string> l = new List<string>();
            Response.Write(
                             NVelocityEncapsulation.writerThisPage(
                             PublicMethodClass.GetModelBorder(t.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.AllClassPage, out l),
                             MakePageRoot.GetAllClassVelocityContext(t, l))
                             + CopyrightUpdate.PageASK);
       
             

        }

    }



}
