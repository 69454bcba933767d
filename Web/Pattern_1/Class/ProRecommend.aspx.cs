/*
 * On the first GET of the page, reads the optional desc, pageIndex and To query values into a
 * template parameter object, checking each is a short integer and passing invalid ones to
 * Check.returnBeforePage with the back URL. It then loads configuration record 1 and sends the
 * visitor to /Close.aspx when that record is flagged closed. Otherwise it renders the
 * recommendation page template with NVelocity and writes the HTML straight to the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;

public class Pattern_1_Class_ProRecommend : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    protected System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

            // Falls back to /Default.aspx when the request carries no referrer, so the error paths
            // below always have a URL to return to.
            this.ViewState["BackUrl"] = this.Request.UrlReferrer == null ? "/Default.aspx" : this.Request.UrlReferrer.ToString();
            SSF_TempleteParamter mode = new SSF_TempleteParamter();
            if (Request.QueryString["desc"] != null)
            {
                // A limit of nine characters keeps Convert.ToInt32 within int range: "999999999"
                // fits, while a ten-digit value such as "9999999999" would overflow.
                if (Request.QueryString["desc"].ToString().Length <= 9)
                {
                    mode.Desc = Check.IsInteger(Request.QueryString["desc"]) ? Convert.ToInt32(Request.QueryString["desc"]) : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "分类参数不合法或该分类已被删除！请重新选择分类");
                }
                else
                {
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "该条件参数不合法为非法参数！请重新进行选择");
                }
            }
            if (Request.QueryString["pageIndex"] != null)
            {
                if (Request.QueryString["pageIndex"].ToString().Length <= 9)
                {
                    mode.PageIndex = Check.IsInteger(Request.QueryString["pageIndex"]) ? Convert.ToInt32(Request.QueryString["pageIndex"]) : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "分页参数不正确，或该分页已被删除");
                }
                else
                {
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "分页参数不正确，或该分页已被删除");
                }
            }            
            if (Request.QueryString["To"] != null)
            {
                if (Request.QueryString["To"].ToString().Length <= 9)
                {
                    mode.To = Check.IsInteger(Request.QueryString["To"]) ? Convert.ToInt32(Request.QueryString["To"]) : Check.returnBeforePage(ViewState["BackUrl"].ToString(), "页面参数不正确，或该页面已被删除");
                }
                else
                {
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "页面参数不正确，或该页面已被删除");
                }
            }

            mode.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (mode.Scf.IsClose == 1)
            {
                // The one-argument Redirect ends the response, so a closed site never reaches the
                // rendering below.
                Response.Redirect("/Close.aspx");
            }
            mode.FG = mode.Scf.Model.ToString();

            // GetModelBorder replaces this list through its out argument, and the border parts it
            // yields go into the template context.
            List<string> htmlBorder = new List<string>();
            // Only line feeds are stripped, so any carriage returns stay, and PageASK is appended
            // after the rendered template.
            this.Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(mode.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProRecommendPage, out htmlBorder), MakePageRoot.GetProRecommendVelocityContext(mode, htmlBorder)).Replace("\n", "") + DALTELIX.WEB.CopyrightUpdate.PageASK);
        }
    }
}
