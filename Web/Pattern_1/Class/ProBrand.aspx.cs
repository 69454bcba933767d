/*
 * Renders the product-brand page on the first GET request. It reads optional desc, pageIndex and
 * brandId integers from the query string into a template parameter object, loads site
 * configuration record 1, and redirects to /Close.aspx when the site is closed. It then merges a
 * Velocity template with a context built from those parameters. Postbacks write nothing, so the
 * page output comes only from the single Response.Write.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.MobileControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// probrand_aspx 的 ASP.NET 应用程序
    /// </summary>
    public class Pattern_1_Class_ProBrand : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Profile 属性。
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // Casts the request's profile to the default profile type, so a profile of any
                // other type fails the cast here.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance 属性。
        /// </summary>
        protected global::System.Web.HttpApplication ApplicationInstance {
            get {
                // Exposes the current HttpApplication through the request context.
                return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Page_Load，加载事件
        /// </summary>
        /// <param name="sender">参数</param>
        /// <param name="e">参数</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Only the initial request builds the page; a postback skips everything below.
            if (!this.IsPostBack)
            {
                #region 验证，以及赋值，再实例化

                // Stored in ViewState so each validation failure below can send the visitor back
                // where they came from, falling back to /Default.aspx when the browser sent no
                // referrer.
                ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();

                DALTELIX.Models.SSF_TempleteParamter param = new DALTELIX.Models.SSF_TempleteParamter();

                if (Request.QueryString["desc"] != null)
                {
                    // Capping the length at nine characters keeps any accepted digit string, such
                    // as 999999999, below Int32.MaxValue, so the Convert.ToInt32 below cannot
                    // overflow.
                    if (Request.QueryString["desc"].ToString().Length <= 9)
                    {
                        // When the value is not an integer, whatever returnBeforePage returns
                        // becomes Desc.
                        param.Desc = Check.IsInteger(Request.QueryString["desc"])
                                         ? Convert.ToInt32(Request.QueryString["desc"])
                                         : Check.returnBeforePage(ViewState["BackUrl"].ToString(),
                                                                  "品牌参数不合法或该品牌已被删除！请重新选择品牌");
                    }
                    else
                    {
                        // Here the result of returnBeforePage is discarded, and Desc keeps its
                        // default value.
                        Check.returnBeforePage(ViewState["BackUrl"].ToString(), "参数不合法或该品牌已被删除！");
                    }
                }
                // Applies the same nine-character and integer check as desc to the page number.
                if (Request.QueryString["pageIndex"] != null)
                {
                    if (Request.QueryString["pageIndex"].ToString().Length <= 9)
                    {
                        param.PageIndex = Check.IsInteger(Request.QueryString["pageIndex"])
                                         ? Convert.ToInt32(Request.QueryString["pageIndex"])
                                         : Check.returnBeforePage(ViewState["BackUrl"].ToString(),
                                                                  "分页参数不正确，或该分页已被删除");
                    }
                    else
                    {
                        Check.returnBeforePage(ViewState["BackUrl"].ToString(), "分页参数不正确，或该分页已被删除");
                    }
                }
                
                // Applies the same check to the brand identifier; when the parameter is absent,
                // BrandId stays at its default.
                if (Request.QueryString["brandId"] != null)
                {
                    if (Request.QueryString["brandId"].ToString().Length <= 9)
                    {
                        param.BrandId = Check.IsInteger(Request.QueryString["brandId"])
                                         ? Convert.ToInt32(Request.QueryString["brandId"])
                                         : Check.returnBeforePage(ViewState["BackUrl"].ToString(),
                                                                  "品牌参数不合法或该品牌已被删除！请重新选择品牌");
                    }
                    else
                    {
                        Check.returnBeforePage(ViewState["BackUrl"].ToString(), "品牌参数不合法或该品牌已被删除！请重新选择品牌");
                    }
                }

                // Configuration is always read from record 1, and its Model value later selects
                // the template.
                param.Scf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
                if (param.Scf.IsClose == 1)
                {
                    // Response.Redirect with only a URL ends the response, so the rendering below
                    // is skipped for a closed site.
                    Response.Redirect("/Close.aspx");
                }
                // Fixed at 32 whatever the query string holds.
                param.ShowCnt = 32;
                #endregion

                // GetModelBorder fills this list through its out parameter, and the list is then
                // handed to the context builder, so the template and the context share the same
                // blocks.
                List<string> blocks = new List<string>();
                // Writes the page straight to the response. The template comes from the configured
                // Model for the brand page, and PageASK is appended after the rendered output.
                Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(param.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProBlandPage, out blocks),
                                     DALTELIX.CreateTemplate.MakePageRoot.GetProBrandVelocityContext(param,
                                                                                                                blocks)) + DALTELIX.WEB.CopyrightUpdate.PageASK);

            }
        }
    }
}

#pragma warning restore 1591
