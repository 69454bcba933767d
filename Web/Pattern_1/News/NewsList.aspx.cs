using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using NVelocity;
using NVelocity.App;
using DALTELIX.WEB;

public partial class Pattern_1_News_NewsList : System.Web.UI.Page  
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request renders output; a postback writes nothing. The back URL falls
        // back to /Default.aspx when there is no referrer, and both parameter checks use it.
        if(!Page.IsPostBack)
        {
            //存储页面返回的链接：该链接的类型有：首页、动态页
            ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
            ///<summary>
            ///生成动态样式模版的参数类：其中存储：参数的一系列值
            ///Scf:站点配置信息  FG:页面模板标签
            /// </summary>
            SSF_TempleteParamter SSF_TempleteParamter1 = new SSF_TempleteParamter();
            ///<summary>
            ///取出站点配置：SSF_Config表Id为1的信息 并存储
            ///通过一个站点配置表返回的一个站点配置的实体类：存储着相关字段的信息
            /// </summary>
            SSF_TempleteParamter1.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);

            #region 是否关闭站点
            //判断站点是否已关闭
            if (SSF_TempleteParamter1.Scf.IsClose == 1)
            {
                //重定向到站点关闭的页面
                Response.Redirect("/Close.aspx");
                return;
            }
            #endregion
            #region 参数有效性验证
            // When newsTypeId is absent, NewsTypeId keeps the parameter class's default.
            if (Request.QueryString["newsTypeId"] != null)
            {
                // Allowing at most 9 characters keeps Convert.ToInt32 in range, since 999999999 is
                // below Int32.MaxValue (2147483647), while a 10-digit value such as 9999999999
                // would overflow.
                if (Request.QueryString["newsTypeId"].ToString().Length <= 9)
                {

                    // A non-integer value assigns whatever returnBeforePage returns, called with
                    // the back URL and a message.
                    SSF_TempleteParamter1.NewsTypeId = (Check.IsInteger(Request.QueryString["newsTypeId"]))//判断该类型的参数为合法参数
                        ? Convert.ToInt32(Request.QueryString["newsTypeId"])
                        : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "新闻参数不合法或该新闻已被删除！请重新选择新闻");


                }
                else//显示警告：该条件参数为不合法的参数界面
                {
                    // An over-long value leaves NewsTypeId unassigned here.
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "该条件参数不合法为非法参数！请重新进行选择");
                }
            }
            //分页传递的参数判断
            if (Request.QueryString["pageIndex"] != null)
            {
                // Uses the same 9-character rule as newsTypeId.
                if (Request.QueryString["pageIndex"].ToString().Length <= 9)
                {
                    //如果该参数合法就传递此参数
                    SSF_TempleteParamter1.PageIndex = (Check.IsInteger(Request.QueryString["pageIndex"]) == true)//判断该类型的参数为合法参数
                        ? Convert.ToInt32(Request.QueryString["pageIndex"])
                        : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "新闻参数不合法或该新闻已被删除！请重新选择新闻");

                }
                else  //显示警告：该条件参数为不合法的参数界面
                {
                    // An over-long value leaves PageIndex unassigned here.
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "该条件参数不合法为非法参数！请重新进行选择");
                }
            }
            #endregion


            //参数中：每页显示的条数
            SSF_TempleteParamter1.ShowCnt = 20;
            ///<summary>
            ///取到该站点的新闻表的模版
            /// </summary>
            SSF_TempleteParamter1.FG = SSF_TempleteParamter1.Scf.Model.ToString().Trim();
            //声明一个列表
            List<string> list = new List<string>();
            //取到新闻标签：获取列表中的新闻标签，并且获取头部文件的标签 : 得到一个页面标签模版   参数列表的记数
            Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(SSF_TempleteParamter1.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.NewsListPage
             , out list)
                , MakePageRoot.GetNewsVelocityContext(SSF_TempleteParamter1, list
                , 0)) + CopyrightUpdate.PageASK);

        }


    }
}
