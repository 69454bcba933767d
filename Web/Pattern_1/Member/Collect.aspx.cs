/*
 * Serves the member favourites page. On first load it redirects to a closed-site page when the
 * configuration says so, and sends visitors without a "login" cookie to the login page. Otherwise
 * it adds the product named by the Number query string, if any, to the user's favourites and then
 * binds all of that user's favourites to the repeater. The public Get methods are called from the
 * page markup: header and footer are rendered from NVelocity templates chosen by the
 * configuration's Model, and the per-item helpers look up a product by its number.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Caching;
using DALTELIX.Models;
using DALTELIX.BLL;
using NVelocity;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;

/// <summary>
/// 会员中心-收藏夹
/// </summary>
public class Pattern_1_Member_Collect : System.Web.UI.Page
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected Label NoMessage;
    protected Repeater Repeater1;
    protected HtmlForm form1;

    /// <summary>
    /// Site configuration record 1, loaded whenever a page instance is created; GetHeader,
    /// GetBottom, GetDefaltNav and GetUrl all read it.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config c = new SSF_Config();
            c = SSF_ConfigManager.GetSSF_ConfigById(1);
            // A value of 1 marks the site closed, and the redirect ends the response before the
            // cookie check.
            if (c.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie HC = Request.Cookies["login"];
            if (HC == null || HC.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                // The item is stored before GetMessage runs, so a product just added already shows
                // in the bound list.
                if (Request.QueryString["Number"] != null)
                {
                    InCollect(Request.QueryString["Number"].ToString());
                }
                GetMessage();
            }
        }
        // This sits outside the IsPostBack check, so the script is registered on postbacks too,
        // including repeater deletes.
        ScriptManager.RegisterStartupScript(Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }
    #region 模板
    /// <summary>
    /// 得到页头
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        string strPattern = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks,cf.Model.ToString(),(int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(),cf));
        // The header template must contain the marker container"> and only the text after its
        // first occurrence is kept; for a rendered string ending in <div class="container">ABC the
        // result is ABC.
        if (strPattern.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        else
        {
            return strPattern.Substring(strPattern.IndexOf("container\">") + "container\">".Length);
        }
    }
    protected string CheckHeader()
    {
        string strOut;
        if (Request.UrlReferrer == null)
        {
            strOut = "/Default.aspx";
        }
        else
        {
            strOut = Request.UrlReferrer.ToString();
        }
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(strOut) + "');</script>");
        return "";
    }
    /// <summary>
    /// 得到页脚
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        string strPattern = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Removes the closing form, body and html tags from the rendered footer and replaces $path
        // with the template folder URL from GetUrl.
        return strPattern.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());

    }

    public string GetDefaltNav()
    {
        // Only 0 selects the dynamic page; any other IsHtml value points to the static
        // Default.html.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    /// <summary>
    /// 得到模板Url路径
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        SSF_ModelType mdt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // The model type's MUrl is appended to a fixed prefix, so an MUrl of /blue gives
        // /HTMLModel/blue.
        return "/HTMLModel" + mdt.MUrl;    
    }
    /// <summary>
    /// 得到页面TITLE部分
    /// </summary>
    /// <returns></returns>
    public string GetTitle()
    {
        return "用户中心 - 我的收藏" + DALTELIX.WEB.CopyrightUpdate.copyright;    
    }
    #endregion
    /// <summary>
    /// 取得基本信息
    /// </summary>
    protected void GetMessage()
    {

        HttpCookie HC = Request.Cookies["login"];
        string userid = HC.Values["UserId"].ToString();
        SSF_Member vmember = SSF_MemberManager.GetSSF_MemberByUserId(userid);

        // Both branches bind the same list, and an empty list also shows the NoMessage label.
        if (SSF_CollectManager.GetAllSSF_CollectsByUserId(userid).Count > 0)
        {
            Repeater1.DataSource=SSF_CollectManager.GetAllSSF_CollectsByUserId(userid);
            Repeater1.DataBind();
        }
        else
        {
            Repeater1.DataSource = SSF_CollectManager.GetAllSSF_CollectsByUserId(userid);
            Repeater1.DataBind();
            this.NoMessage.Visible = true;
        }
    }
    protected void Repeater1_ItemCommand(object source, System.Web.UI.WebControls.RepeaterCommandEventArgs e)
    { 
        if(e.CommandName=="del")
        {
            // CommandArgument must be the numeric favourite id; a non-numeric value makes
            // Convert.ToInt32 throw.
            int Id = System.Convert.ToInt32(e.CommandArgument.ToString());
            SSF_CollectManager.DeleteSSF_CollectById(Id);
        }
        // Rebinding happens after any command, not only "del", so the list reflects the deletion.
        GetMessage();

    }
    /// <summary>
    /// 添加收藏
    /// </summary>
    /// <param name="pronumber"></param>
    protected void InCollect(string pronumber)
    {
        HttpCookie HC = Request.Cookies["login"];
        string userid = HC.Values["UserId"].ToString();
        // An item is added only when this user has no entry for the product number yet, so
        // revisiting with the same Number creates no duplicate.
        if (!SSF_CollectManager.GetAllSSF_CollectsByUserIdProNumber(userid, pronumber))
        {
            SSF_Collect mm = new SSF_Collect();
            mm.UserId = userid;
            mm.ProNumber = pronumber;
            mm.AddDate = DateTime.Now;
            SSF_CollectManager.AddSSF_Collect(mm);
        }

    }
    /// <summary>
    /// 图片
    /// </summary>
    /// <param name="pronumber"></param>
    /// <returns></returns>
    public string GetProPic(string pronumber)
    {
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        // A null product or one with Id 0 counts as missing; here it yields the template's
        // nopic.jpg placeholder at 75 by 75.
        if (pt != null && pt.Id != 0)
        {
            return MakePublicManager.GetBigPicOk(pt.SmallPic, "75","75",pt.ProName,pt.Id.ToString());
       }
       else
       {
           return MakePublicManager.GetBigPicOk(GetUrl() + "/images/nopic.jpg", "75", "75","","");
       }
    }
    /// <summary>
    /// 得到产品名称
    /// </summary>
    /// <param name="pronumber"></param>
    /// <returns></returns>
    public string GetProName(string pronumber)
    {
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (pt != null && pt.Id != 0)
        {
            return pt.ProName;
        }
        else
        {
            // Missing products yield "0" here and in GetProPrice and GetProId.
            return "0";
        }
    }
    /// <summary>
    /// 产品价格
    /// </summary>
    /// <param name="pronumber"></param>
    /// <returns></returns>
    public string GetProPrice(string pronumber)
    {
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (pt != null && pt.Id != 0)
        {
            // The main price goes through GetPriceByUserId and is formatted with two decimals, so
            // 12.5 becomes "12.50".
            return MakePublicManager.GetPriceByUserId(pt.MainPrice).ToString("0.00");
        }
        else
        {
            return "0";
        }
    }

    /// <summary>
    /// 简要
    /// </summary>
    /// <param name="pronumber"></param>
    /// <returns></returns>
    public string GetProSContent(string pronumber)
    {
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (pt != null && pt.Id != 0)
        {
            // An empty summary falls back to a fixed welcome text, while a missing product gives
            // an empty string.
            if (pt.ProSContent != "")
            {
                return pt.ProSContent;
            }
            else
            {
                return "欢迎购买！";
            }
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// 产品ＩＤ
    /// </summary>
    /// <param name="pronumber"></param>
    /// <returns></returns>
    public string GetProId(string pronumber)
    {
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pronumber);
        if (pt != null && pt.Id != 0)
        {
            return pt.Id.ToString();
        }
        else
        {
            return "0";
        }
    
    }
}
