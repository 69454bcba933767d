/*
 * Renders a product comparison page on first load. It reads up to five product ids from the
 * request and checks that each named product exists, then writes a template-rendered page straight
 * to the response. Site config 1 decides whether the site is closed and which template model is
 * used.
 */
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


public partial class Pattern_1_Product_Compare : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Falls back to the home page when there is no referrer, so the not-found path always
            // has a URL to hand on.
            ViewState["BackUrl"] = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
            var templeteParamter = new SSF_TempleteParamter();
            templeteParamter.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);//更新站点配置参数   
            //设置是否关闭
            if (templeteParamter.Scf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
                return;
            }
            var listproduct = new List<string>();
            // Each slot holds the raw id, or "" when the parameter is absent or "0". For example,
            // proId=12&1proId=0 gives "12","","","","", so the list always has five entries in a
            // fixed order.
            listproduct.Add(!(Request["proId"] == null)& Request["proId"] != "0" ? Request["proId"].ToString() : "");
            listproduct.Add(!(Request["1proId"] == null)& Request["1proId"] != "0" ? Request["1proId"].ToString() : "");
            listproduct.Add(!(Request["2proId"] == null)& Request["2proId"] != "0" ? Request["2proId"].ToString() : "");
            listproduct.Add(!(Request["3proId"] == null)& Request["3proId"] != "0" ? Request["3proId"].ToString() : "");
            listproduct.Add(!(Request["4proId"] == null)& Request["4proId"] != "0" ? Request["4proId"].ToString() : "");
            if(listproduct.Count>0)
            {
                string proId = listproduct[0];//产品id
                bool allExist = true;
                for (int i = 0; i < listproduct.Count; i++)
                {
                    // Empty slots are skipped, and the first id with no product stops the check.
                    if (listproduct[i] != "" && !ExistProduct(listproduct[i]))
                    {
                        allExist = false;
                        break;
                    }
                }
                if (allExist)
                {
                    // Empty strings stay in the list, so slot positions reach the template
                    // unchanged.
                    templeteParamter.ProIdList = listproduct;
                    var listPath = new List<string>();
                    // GetModelBorder fills listPath through its out parameter before the velocity
                    // context is built from it.
                    Response.Write(NVelocityEncapsulation.writerThisPage(PublicMethodClass.GetModelBorder(templeteParamter.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.ProductComparePage, out listPath),
                                              DALTELIX.CreateTemplate.MakePageRoot.GetProductCompareVelocityContext(templeteParamter, listPath)) + DALTELIX.WEB.CopyrightUpdate.PageASK);
                }
                else
                {
                    Check.returnBeforePage(ViewState["BackUrl"].ToString(), "商品参数不正确，或商品已被删除");
                }
            }
        }
    }
    private bool ExistProduct(string proId)
    {
        SSF_Product proModel = new SSF_Product();
        // Convert.ToInt32 throws on a non-numeric or out-of-range id, while only a null lookup
        // result counts as missing.
        proModel = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proId));
        if (proModel != null)
            return true;
        return false;
    }
}
