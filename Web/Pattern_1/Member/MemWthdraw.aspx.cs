/*
 * Serves a member page for requesting a withdrawal from the prepaid balance. On first load it
 * redirects away when the site config marks the site closed or when no "login" cookie is present.
 * Otherwise it shows the balance of the member whose UserId is in that cookie. The submit handler
 * checks the entered amount against that displayed balance, saves an unverified withdrawal record
 * and reports the outcome with a script alert that reloads the page. The header, footer, title and
 * home-link helpers render template HTML from the config loaded into a field when the page object
 * is created.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Convert = System.Convert;
using DALTELIX.Models;
using DALTELIX.BLL;
using NVelocity;
using System.Collections.Generic;
using DALTELIX.BLL.Pattern_Member;

public class Pattern_1_Member_MemWthdraw : System.Web.UI.Page
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected Label MyCount;
    protected TextBox PayPrice;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected DropDownList PayType;
    protected TextBox AccountNum;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox Payee;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox BankName;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected Panel Panel2;
    protected Panel Panel1;
    protected TextBox Requirement;
    protected ImageButton ImageButton1;
    protected HtmlForm form1;

    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return ((System.Web.Profile.DefaultProfile)(this.Context.Profile)); }
    }
    protected new global::System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    /// <summary>
    /// Config with Id 1 is loaded once per page instance. GetHeader, GetBottom, GetDefaltNav and
    /// GetUrl read it, while Page_Load fetches its own copy.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            DALTELIX.Models.SSF_Config webConfig = new DALTELIX.Models.SSF_Config();
            webConfig = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            if (webConfig.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie cookie = Request.Cookies["login"];
            if (cookie == null || cookie.ToString() == "")
            {//未登录跳转
                // A missing login cookie sends the visitor to the login page before the balance
                // lookup, which needs the cookie.
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                // The button image path is built from the current template directory.
                ImageButton1.ImageUrl = GetUrl() + "/images/mall_newBg1.gif";
                GetMessage();
            }
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);

        }
    }
    public string GetHeader()
    {
        List<string> fcList = new List<string>();
        string headerHtml = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out fcList, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));

        // The rendered header must contain the marker container">, and only the text after it is
        // returned. For example, <div class="container">ABC yields ABC. Without the marker,
        // CheckHeader writes an alert and an empty string is returned.
        if (headerHtml.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return headerHtml.Substring(headerHtml.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        string myReferer = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(myReferer) + "');</script>");
        return "";
    }

    public string GetBottom()
    {
        List<string> fcList = new List<string>();
        string FooterHtml=NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out fcList, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Removes the closing form, body and html tags from the rendered footer and replaces $path
        // with the template URL from GetUrl.
        return FooterHtml.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    //获取跳转首页的链接
    public string GetDefaltNav()
    {
        // IsHtml 0 links to the dynamic home page, and any other value links to the static one.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    public string GetUrl()
    {
        DALTELIX.Models.SSF_ModelType smt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // With an MUrl of /Blue, this returns /HTMLModel/Blue.
        return "/HTMLModel" + smt.MUrl;
    }
    public string GetTitle()
    {
        return "用户中心 - 预付款提现" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
    protected void GetMessage()
    {
        HttpCookie cookie = Request.Cookies["login"];
        // This assumes the cookie exists and holds UserId. Page_Load only calls this method after
        // its cookie check.
        string UserId = cookie.Values["UserId"].ToString();
        DALTELIX.Models.SSF_Member mm = MemberManager.GetSSF_MemberByUserId(UserId);
        MyCount.Text = mm.MyCount.ToString();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        decimal payPrice;
        // The amount must parse, be above zero and not exceed the balance text in MyCount. With a
        // balance of 100, inputs of 150, 0 or abc all reach the final else branch, which shows the
        // same balance message.
        if (decimal.TryParse(PayPrice.Text.Trim(), out payPrice) && payPrice > 0 && payPrice <= Convert.ToDecimal(MyCount.Text.Trim()))
        {       
            // A value of "0" counts as no payment method chosen.
            if (PayType.SelectedValue != "0")
            {
                HttpCookie cookie = Request.Cookies["login"];
                string UserId = cookie.Values["UserId"].ToString();
                DALTELIX.Models.SSF_Wthdraw ms_wthdraw = new DALTELIX.Models.SSF_Wthdraw();
                ms_wthdraw.UserId = UserId;
                ms_wthdraw.Money = Convert.ToDecimal(PayPrice.Text.Trim());
                // IsVerify 0 leaves the request pending review.
                ms_wthdraw.IsVerify = 0;
                ms_wthdraw.PayType = Convert.ToInt32(PayType.SelectedValue);
                ms_wthdraw.AccountNum = AccountNum.Text.Trim();

                // Payee and BankName are stored only for type "1". Other types leave them unset.
                if (PayType.SelectedValue == "1")
                {
                    ms_wthdraw.Payee = Payee.Text.Trim();
                    ms_wthdraw.BankName = BankName.Text.Trim();
                }
                ms_wthdraw.Requirement = Requirement.Text.Trim();
                ms_wthdraw.AddDate = DateTime.Now;
                DALTELIX.Models.SSF_Wthdraw mm_wth = SSF_WthdrawManager.AddSSF_Wthdraw(ms_wthdraw);
                // Success requires a returned record with a nonzero Id.
                if (mm_wth != null && mm_wth.Id != 0)
                {
                    Response.Write("<script>alert('提交成功！等待审核...');window.location='MemWthdraw.aspx'</script>");
                }
                else
                {
                    Response.Write("<script>alert('提交失败！');window.location='MemWthdraw.aspx'</script>");
                }
            }
            else 
            {
                Response.Write("<script>alert('请选择汇款方式！');window.location='MemWthdraw.aspx'</script>");
            }

        }

        else 
        {
            Response.Write("<script>alert('提现金额必须小于等于余额！');window.location='MemWthdraw.aspx'</script>");
        }
    }
    protected void PayType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Type "1" shows both panels, "0" hides both, and any other value shows only Panel1.
        if ((PayType.SelectedValue == "1"))
        {
            Panel1.Visible = true;
            Panel2.Visible = true;
        }
        else if (PayType.SelectedValue == "0")
        {
            Panel1.Visible = false;
            Panel2.Visible = false;
        }
        else
        {
            Panel1.Visible = true;
            Panel2.Visible = false;
        }
    }
}
