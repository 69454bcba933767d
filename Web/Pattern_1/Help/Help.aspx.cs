namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.Compilation;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using DALTELIX.CreateTemplate;
    using DALTELIX.Models;
    using DALTELIX.BLL;
    using DALTELIX.WEB;

    public class Pattern_1_Help_Help : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {

        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected System.Web.HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e) {
            if (!Page.IsPostBack) {
                // Kept in ViewState so later postbacks still know the return URL; when the browser
                // sends no referrer, the home page is used instead.
                this.ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();  //返回原来位置URL
                SSF_TempleteParamter TempleteParamter = new SSF_TempleteParamter();
                //得到数据库配置信息
                TempleteParamter.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);

                //判断网站是否关闭
                if (TempleteParamter.Scf.IsClose == 1) {
                    Response.Redirect("/Close.aspx");
                }
                else {
                    // Without a helpId nothing is rendered and the response stays empty.
                    if (Request["helpId"] != null) {
                        //传过来的帮助ID
                        if (Request.QueryString["helpId"].ToString().Length <= 9) {
                            // The nine-character cap keeps any all-digit value inside Int32 range,
                            // for example "999999999". Longer values skip this assignment, so
                            // HelpId keeps whatever value it already had.
                            TempleteParamter.HelpId = Check.IsInteger(Request.QueryString["helpId"]) ? Convert.ToInt32(Request.QueryString["helpId"]) : Check.returnBeforePage(this.ViewState["BackUrl"].ToString(), "帮助参数不合法或该帮助已被删除！请重新选择帮助");
                        }
                        //主站模板ID
                        TempleteParamter.FG = TempleteParamter.Scf.Model.ToString();
                        //取得非简单页面所需要调用的标签模板
                        List<string> TempleteList = new List<string>();
                        //写入页面
                        Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(TempleteParamter.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.HelpPage, out TempleteList), MakePageRoot.GetHelpVelocityContext(TempleteParamter, TempleteList)) + CopyrightUpdate.PageASK);
                    }
                }
            }
        }

        public Pattern_1_Help_Help() {
        }
    }
}
