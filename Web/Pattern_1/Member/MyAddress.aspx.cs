/*
 * Renders a member's delivery-address page. On first load it checks a site-wide closed flag and a
 * "login" cookie, and redirects when either blocks access. It then lists the user's saved
 * addresses and fills a province dropdown, and province and city selections fill the city and area
 * lists on postback. The image button saves a new address built from the three selections and the
 * text boxes. Header and footer markup come from NVelocity templates chosen by the config's Model
 * value and are trimmed so the page's own markup can wrap them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.BLL.Pattern_Member;
using DALTELIX.Models;

using DALTELIX.WEB;
using DALTELIX.CreateTemplate;
using DALTELIX.TemplateCommon;


public partial class Pattern_1_Member_MyAddress : System.Web.UI.Page
{
    /// <summary>
    /// Config row loaded each time the page object is created; the template, navigation and URL
    /// helpers all read it.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request, so postbacks keep the dropdown contents and
        // cascading selections from view state.
        if (!Page.IsPostBack)
        {
            SSF_Config sf = new SSF_Config();
            sf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (sf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
                return;
            }
            HttpCookie cookie = Request.Cookies["login"];
            if (cookie == null || cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
                return;
            }
            // Each handler reads the user id again from the cookie's UserId value.
            string id = cookie.Values["UserId"].ToString();
            Repeater1.DataSource = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressByUserId(id);
            Repeater1.DataBind();
            BindDrop();
            // The button image path is relative to the active template folder returned by GetUrl.
            ImageButton1.ImageUrl = GetUrl() + "/Images/mall_newBg1.gif";
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
        }
    }
    #region HTML层接口函数
    public string GetHeader()
    {
        List<string> head = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out head,cf.Model.ToString(),(int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), this.cf));
        // Only markup after the first container"> marker is kept, so "<div class="container">X"
        // yields "X". Without the marker, CheckHeader writes an alert script and the header
        // renders empty.
        if (str.IndexOf("container\">") == -1)
        {
          return CheckHeader();
        }
        else
        {
            return str.Substring(str.IndexOf("container\">") + "container\">".Length);
        }
    }
    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when there is no referrer, and the URL is JavaScript-encoded
        // before it goes into the script string.
        string referrer = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(referrer) + "');</script>");
        return "";
    }
    public string GetBottom()
    {
        List<string> head = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out head,cf.Model.ToString(),(int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), this.cf));
        // Strips the closing form, body and html tags so the footer can sit inside this page's own
        // form, and replaces $path with the template folder.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    public string GetDefaltNav()
    {
        // IsHtml 0 selects the dynamic home page; any other value selects the static .html one.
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
        SSF_ModelType mt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // The template folder is /HTMLModel followed by the model type's MUrl.
        return "/HTMLModel" + mt.MUrl;
    }
    public string GetTitle()
    {
        return "用户中心 - 收货地址"+CopyrightUpdate.copyright;
    }
    #endregion
    #region HTML逻辑处理
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        HttpCookie cookie = Request.Cookies["login"];
        string id = cookie.Values["UserId"].ToString();
        SSF_ReceiveAddress sf = new SSF_ReceiveAddress();
        // The address text joins the display texts of the three dropdowns and the street box,
        // while the codes are stored separately. A list left on its placeholder contributes
        // "请选择...." and value "0" as they are.
        sf.Address = Province.SelectedItem.Text + City.SelectedItem.Text + Area.SelectedItem.Text + TextBox2.Text;
        sf.ReceiveName = TextBox1.Text;
        sf.ZipCode = TextBox3.Text;
        sf.Phone = TextBox4.Text;
        sf.UserId = id;
        sf.ProvinceCode = Province.SelectedValue;
        sf.CityCode = City.SelectedValue;
        sf.AreaCode = Area.SelectedValue;
        // A non-null result counts as success. Either way the script reloads MyAddress.aspx so the
        // list is bound again.
        if (SSF_ReceiveAddressManager.AddSSF_ReceiveAddress(sf) != null)
        {
            Response.Write("<script>alert('添加成功!');window.location='MyAddress.aspx'</script>");
        }
        else
        {
            Response.Write("<script>alert('添加失败!');window.location='MyAddress.aspx'</script>");
        }
    }
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "Name";
        Province.DataValueField = "Code";
        Province.DataBind();
        // Each list gets a placeholder at index 0 with value "0". City and Area hold only that
        // until a parent choice fills them.
        Province.Items.Insert(0, "请选择....");
        Province.Items[0].Value = "0";
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }
    protected void Province_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // DataBind replaces the City items, so the placeholder is inserted again after binding;
        // Area is left unchanged here.
        City.DataSource = SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
        City.DataTextField = "Name";
        City.DataValueField = "Code";
        City.DataBind();
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
    }
    protected void City_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Same pattern, filling the area list from the chosen city code.
        Area.DataSource = SSF_AreaManager.GetAreasByCity(City.SelectedValue);
        Area.DataTextField = "Name";
        Area.DataValueField = "Code";
        Area.DataBind();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Only the Delete command acts. The row id comes from the text of the item's Label1,
        // parsed with int.Parse.
        if (e.CommandName == "Delete")
        {
            HttpCookie cookie = Request.Cookies["login"];
            string id = cookie.Values["UserId"].ToString();
            MemberManager.GetSSF_MemberByUserId(id);
            int fileId = int.Parse(((Label)e.Item.FindControl("Label1")).Text);
            SSF_ReceiveAddressManager.DeleteSSF_ReceiveAddressById(fileId);
            // Binds the list again so the deleted row is gone in the same response.
            Repeater1.DataSource = SSF_ReceiveAddressManager.GetSSF_ReceiveAddressByUserId(id);
            Repeater1.DataBind();
        }
    }
    #endregion

}
