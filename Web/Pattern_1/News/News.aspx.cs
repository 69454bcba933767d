using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.WEB;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using NVelocity;

public partial class Pattern_1_News_News : System.Web.UI.Page
{
    
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // Remembers the referrer, or the home page when there is none, so validation failures
            // can send the user back there.
            ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
            
            SSF_TempleteParamter TemPR = new SSF_TempleteParamter();

            #region 验证站点状态及参数数据

            TemPR.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // A closed site redirects before any article lookup.
            if (TemPR.Scf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
                return;
            }
            if (Request.QueryString["Id"] != null)
            {
                // Capping the Id at nine characters keeps any digit string within Int32 range,
                // since 999,999,999 is the largest.
                if (Request.QueryString["Id"].ToString().Length <= 9)
                {
                    if (!Check.IsInteger(Request.QueryString["Id"].ToString()))
                    {
                        Check.returnBeforePage(ViewState["BackUrl"].ToString(), "分类参数不合法或该分类已被删除！请重新选择分类");
                        return;
                    }
                    else
                    {
                        Convert.ToInt32(Request.QueryString["Id"].ToString());
                    }
                }
                else
                {
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "该条件参数不合法为非法参数！请重新进行选择");
                    return;
                }
                
            }
            #endregion

            TemPR.FG = TemPR.Scf.Model.ToString();
            List<string> BorderList = new List<string>();
            /*让页面的参数集合=当前文章的参数集合*/
            TemPR.News = SSF_NewManager.GetSSF_NewById(Convert.ToInt32(Request.QueryString["Id"]));
            if (TemPR.News != null)
            {
                // GetModelBorder fills BorderList for the configured model's news-page template,
                // and BorderList then goes into the Velocity context with the article.
                Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(TemPR.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.NewsPage, out BorderList), MakePageRoot.GetNewsVelocityContext(TemPR, BorderList, Convert.ToInt32(Request.QueryString["Id"]))) + CopyrightUpdate.PageASK);
            }
            else { Response.Write("<script>alert('你要查找的新闻不存在或已删除!');history.back();</script>"); }
        }
    }
    

}
