using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.WEB;
/// <summary>
/// Pattern_1_Public_BrandList  ===P页面
/// </summary>

public class Pattern_1_Public_BrandList : System.Web.UI.Page
{

    /// <summary> 
    /// 当页面加载时获取数据
    /// </summary> 
    protected void Page_Load(object sender, EventArgs e)
    { 
        // Renders only on the first request; a postback writes nothing.
        if (this.Page.IsPostBack == false)
        {
            SSF_TempleteParamter mpg = new SSF_TempleteParamter();//初始化Model
            mpg.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);//初始网站信息配置
            // Redirect ends the response here, so a closed site never reaches the render step.
            if (mpg.Scf.IsClose == 1) Response.Redirect("/Close.aspx");
            mpg.FG = mpg.Scf.Model.ToString();
            List<string> blocks = new List<string>();
            // GetModelBorder fills blocks through its out parameter, and that list is passed on
            // to build the velocity context.
            Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(mpg.Scf.Model.ToString().Trim(),(int)PublicMethodClass.PageType.BlandListPage,out blocks), MakePageRoot.GetBlandListVelocityContext(mpg, blocks)) + CopyrightUpdate.PageASK);
        }
    }

}
