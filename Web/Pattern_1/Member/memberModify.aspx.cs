/*
 * Lets a logged-in member view and edit their profile. On the first request, Page_Load checks the
 * site-closed flag and the login cookie, fills the province list and copies the member's stored
 * data into the form controls. The province and city selection handlers refill the dependent
 * lists. btnSubmit_Click reloads the member by the cookie's UserId, copies the form values onto
 * it, saves it and reloads the page. The public Get* methods build header, footer, title and paths
 * from the same configuration record.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.BLL.Pattern_Member;
using DALTELIX.CreateTemplate;
using NVelocity;
using DALTELIX.TemplateCommon;

public partial class Pattern_1_Member_memberModify : System.Web.UI.Page, IRequiresSessionState
{
    /// <summary>
    /// Site configuration with id 1, loaded once per page instance; GetHeader, GetBottom,
    /// GetDefaltNav and GetUrl all read from it.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request, because rebinding the lists and refilling the fields on
        // a dropdown or submit postback would replace what the user just entered.
        if (!Page.IsPostBack)
        {
            SSF_Config conf = new SSF_Config();
            conf = SSF_ConfigManager.GetSSF_ConfigById(1);
            // An IsClose value of 1 sends every visitor to the closed-site page before anything
            // else is loaded.
            if (conf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }

            HttpCookie cookie = Request.Cookies["login"];
            // A missing login cookie sends the user to the login page instead of loading a
            // profile.
            if (cookie == null || cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                // The province list must be bound before GetMessage sets Province.SelectedValue,
                // since the selected value has to be among the list's items.
                BindDrop();
                string userId = cookie.Values["UserId"].ToString();
                SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userId);
                GetMessage(member);
            }
            ScriptManager.RegisterStartupScript(Page, GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
        }
    }



    /// <summary>
    /// 获取头部
    /// </summary>
    public string GetHeader()
    {
        List<String> lis = new List<String>();
        // Renders the head template chosen by the configured model type (cf.Model) with the header
        // context values.
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out lis, cf.Model.ToString(), (int)NVelocityTemptype.Head),
            PublicVelocityContextClass.getHeader(new VelocityContext(), cf));
        // Only the markup after the first "container\">" marker is kept, so "<div
        // class=\"container\">Menu" yields "Menu". Without the marker, CheckHeader writes an alert
        // script and the header is empty.
        if (html.IndexOf("container\">") == -1)
            return CheckHeader();
        else
            return html.Substring(html.IndexOf("container\">") + "container\">".Length);
    }

    /// <summary>
    /// 检测模板头部是否合法
    /// </summary>
    /// <returns></returns>
    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when the request has no referrer.
        string backUrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(backUrl) + "');</script>");
        return "";
    }


    /// <summary>
    /// 获取底部
    /// </summary>
    public string GetBottom()
    {
        List<String> lis = new List<String>();
        string html = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out lis, cf.Model.ToString(), (int)NVelocityTemptype.Foot),
            PublicVelocityContextClass.getFooter(new VelocityContext(), cf));

        // Strips the closing form, body and html tags so the footer can sit inside this page's own
        // markup, and replaces the $path placeholder with the model folder from GetUrl.
        return html.Replace("</div></form>", "").Replace("</body>", "")
            .Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// 获取导航
    /// </summary>
    /// <returns></returns>
    public string GetDefaltNav()
    {
        // An IsHtml value of 0 points navigation at the dynamic home page; any other value points
        // it at the static one.
        if (cf.IsHtml == 0)
            return "/Default.aspx";
        else
            return "/Default.html";
    }

    /// <summary>
    /// 获取当前路径
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType modeltype = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/Blue" gives "/HTMLModel/Blue".
        return "/HTMLModel" + modeltype.MUrl;
    }


    public string GetTitle()
    {
        return "用户中心 - 修改资料" + DALTELIX.WEB.CopyrightUpdate.copyright;
    }



    /// <summary>
    /// City and Area start with only the "0" placeholder and get real items once a province or city
    /// is chosen.
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        Province.Items.Insert(0, new ListItem("请选择...", "0"));

        City.Items.Insert(0, new ListItem("请选择...", "0"));

        Area.Items.Insert(0, new ListItem("请选择...", "0"));
    }

    /// <summary>
    /// Rebinding City replaces its items, so the placeholder is inserted again afterwards; the Area
    /// list is not reset here.
    /// </summary>
    protected void Province_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        City.DataSource = SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
        City.DataTextField = "name";
        City.DataValueField = "code";
        City.DataBind();
        City.Items.Insert(0, new ListItem("请选择...", "0"));
    }

    /// <summary>
    /// Fills Area with the chosen city's areas, again with the "0" placeholder first.
    /// </summary>
    protected void City_SelectedIndexChanged(object sender, EventArgs e)
    {
        Area.DataSource = SSF_AreaManager.GetAreasByCity(City.SelectedValue);
        Area.DataTextField = "name";
        Area.DataValueField = "code";
        Area.DataBind();
        Area.Items.Insert(0, new ListItem("请选择...", "0"));
    }

    private void GetMessage(SSF_Member member)
    {
        // When DJ is 0, the grade name is looked up by user id, with "普通会员" used when no grade is
        // found; otherwise it comes from the grade with id DJ.
        if (member.DJ == 0)
        {
            if (MemberManager.GetMemberDJByUserId(member.UserId) != null)
            {
                Label2.Text = (MemberManager.GetMemberDJByUserId(member.UserId)).DJName;
            }
            else
            {
                Label2.Text = "普通会员";
            }

        }
        else
        {
            Label2.Text = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ).DJName;
        }

        Label1.Text = member.UserId;
        TextBox1.Text = member.TrueName;
        TextBox2.Text = member.Mobile;
        TextBox3.Text = member.Phone;
        TextBox4.Text = member.Email;

        BirthDate.Text = member.BirthDate.ToShortDateString();
        IDCard.Text = member.IDCard.ToString();
        Sex.SelectedValue = member.Sex.ToString();

        TextBox6.Text = member.Address;
        // The location lists are filled only when all three stored codes are non-zero. City and
        // Area are bound from the stored codes so that their saved values can be selected.
        if (member.Province.ToString() != "0" && member.City != "0" && member.Area != "0")
        {
            Province.SelectedValue = member.Province.ToString();
            City.DataSource = SSF_CityManager.GetCitiesByProvince(member.Province);
            City.DataTextField = "name";
            City.DataValueField = "code";
            City.DataBind();
            City.SelectedValue = member.City.ToString();

            Area.DataSource = SSF_AreaManager.GetAreasByCity(member.City);
            Area.DataTextField = "name";
            Area.DataValueField = "code";
            Area.DataBind();
            Area.SelectedValue = member.Area.ToString();
        }
    }

    /// <summary>
    /// Reads the member again by the cookie's UserId and overwrites its fields with the current
    /// form values before saving.
    /// </summary>
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        HttpCookie cookie = Request.Cookies["login"];
        string userId = cookie.Values["UserId"].ToString();
        SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userId);

        member.TrueName = TextBox1.Text;
        member.Mobile = TextBox2.Text;
        member.Phone = TextBox3.Text;
        member.Email = TextBox4.Text;
        member.Address = TextBox6.Text.Trim();
        member.Area = Area.SelectedValue;
        member.City = City.SelectedValue;
        member.Province = Province.SelectedValue;
        member.IDCard = IDCard.Text.Trim();
        // An empty birth date box keeps the stored birth date unchanged.
        if (BirthDate.Text != "")
        {
            member.BirthDate = Convert.ToDateTime(BirthDate.Text);
        }
        member.Sex = Convert.ToInt32(Sex.SelectedValue);

        SSF_MemberManager.ModifySSF_Member(member);
        // The script reloads this page with a fresh request, so the form then shows the saved
        // data.
        Response.Write("<script>alert('修改资料成功！');window.location='memberModify.aspx'</script>");
    }
}
