using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;

public partial class Pattern_1_Class_Class : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Stored only on the first request, because on a postback the referrer would be this
            // page itself; with no referrer the back link falls back to the home page.
            ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        }
        SSF_TempleteParamter sp = new SSF_TempleteParamter();
        sp.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);//取得系统配置
        if(sp.Scf.IsClose ==1)
        {
            // The redirect ends the response, so the page is not rendered for a closed site.
            Response.Redirect("/Close.aspx");
        }
        sp.FG = sp.Scf.Model.ToString().Trim();
        sp.ShowCnt = 40;
        // A missing ClassId converts to 0, while a non-numeric one throws.
        sp.ProClass = SSF_ProClassManager.GetSSF_ProClassById(Convert.ToInt32(Request["ClassId"]));
        List<string> blocks = new List<string>();
        Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(sp.Scf.Model.ToString().Trim(),(int)PublicMethodClass.PageType.ClassPage,out blocks), MakePageRoot.GetProClassVelocityContext(sp,blocks))+CopyrightUpdate.PageASK);
    }
}
