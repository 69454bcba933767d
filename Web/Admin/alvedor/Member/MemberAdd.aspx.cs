/*
 * Admin page that creates a member account. On first load it sends requests with no referrer back
 * to the admin default page, then fills the grade and province lists and enables one of two toggle
 * buttons from HiddenPass. On submit, ImageButton1_Click rejects a user ID already in use, and an
 * email already in use when one is given, with a script alert. Otherwise add builds the member
 * from the form and saves it, then writes the outcome into hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.BLL;
using DALTELIX.Models;

/// <summary>
/// 添加会员
/// </summary>
public partial class Admin_alvedor_Member_MemberAdd : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
            // Response.Redirect(string) ends the response, so a request with no referrer never
            // reaches the list binding below.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
			InitMemberDJ();			
			BindDrop();			
			Init();

		}

	}
    public void InitMemberDJ()
    {
         var djlist = SSF_MemberDJManager.GetAllSSF_MemberDJNew();
            MemberDJ.DataSource = djlist;
            MemberDJ.DataTextField = "DJName";
            MemberDJ.DataValueField = "Id";
            MemberDJ.DataBind();
            // The "0" item comes first, so an untouched selection becomes DJ 0 through
            // Convert.ToInt32 in add.
            MemberDJ.Items.Insert(0, new ListItem("非特殊会员组", "0"));
    }
	
	public void Init()
	{
		// Only "0" and "1" are handled: "0" enables LinkButton1 alone, "1" enables LinkButton2
		// alone, and any other value leaves both buttons as they are.
		if (HiddenPass.Value == "0" )
		{
			LinkButton1.Enabled = true;
			LinkButton2.Enabled = false;
		}
		else if(HiddenPass .Value =="1")
		{
			LinkButton1.Enabled = false;
			LinkButton2.Enabled = true;
		}
	}
	//绑定Drop
	protected void BindDrop()
	{
		//绑定省份
		var ddlist = SSF_ProvinceManager.GetAllSSF_Provinces();
		Province.DataSource = ddlist;
		Province.DataTextField = "name";
		Province.DataValueField = "code";
		Province.DataBind();
		Province.Items.Insert(0, "请选择....");
		Province.Items[0].Value = "0";
		//城市
		City.Items.Insert(0, "请选择....");
		// City and Area get only a "0" placeholder here; no server code binds their real options.
		City.Items[0].Value = "0";

		//地区
		Area.Items.Insert(0, "请选择....");
		Area.Items[0].Value = "0";
	}


	protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
	{
		SSF_Member modelsu = new SSF_Member();
		string userid = UserId.Text.Trim();
		//会员名不重复
		modelsu = SSF_MemberManager.GetSSF_MemberByUserId(userid);
		if (null != modelsu)
		{
			Response.Write("<script language=javascript>alert('该账号已存在！');location='javascript:history. go(-1)'</script>");
			return;
		}
		//Email不重复
		if (Email.Text != "")
		{
            SSF_Member addmode = SSF_MemberManager.GetSSF_MemberByEmail(Email.Text);
            // A match counts as a duplicate only when it is non-null and has a non-zero Id.
            if (addmode != null && addmode.Id != 0)
            {
                Response.Write("<script language=javascript>alert('该邮箱已存在！');location='javascript:history. go(-1)'</script>");
                return;
            }
            else
            {
                add();
            }
			
		}
        else 
        {
            add();
        }

	}
	protected void add()
	{
		SSF_Member model = new SSF_Member();
		model.UserId = UserId.Text;
		if (JF.Text != "")
		{
			// An empty box leaves JF at its default; non-numeric text makes Convert.ToInt64 throw.
			model.JF = Convert.ToInt64(JF.Text);
		}
		model.Email = Email.Text;
		model.TrueName = TrueName.Text;
		model.Phone = Phone.Text;
		model.Mobile = Mobile.Text;
		model.Province = Province.SelectedValue;
		// These read the raw request values named City and Area, not the controls' selected items.
		model.City = Request["City"];
		model.Area = Request["Area"];
		model.Code = Code.Text;
		model.Address = Address.Text;
		model.IsActivation = "1";
		model.RegIp = DALTELIX.BLL.GetRealIP.GetIP();
		// add never reads HiddenPass, so every new member is saved with IsActivation "1" and Pass
		// 1 whatever the toggle shows.
		model.Pass = 1;
        model.DJ = Convert.ToInt32(MemberDJ.SelectedValue);
		//加密密码
        model.PassWord = FormsAuthentication.HashPasswordForStoringInConfigFile(("123456"), "MD5");
        model.Sex = Convert.ToInt32(Sex.SelectedValue);
        if (BirthDate.Text != "")
        {
            model.BirthDate = Convert.ToDateTime(BirthDate.Text);
        }
        model.IDCard = IDCard.Text.Trim();

		SSF_Member ms = SSF_MemberManager.AddSSF_Member(model);

		if (null != ms)
		{
			// hfMessage holds an image path and a follow-up page, separated by a comma; the
			// follow-up page is empty on failure.
			hfMessage.Value = "images/success.gif,MemberList.aspx";
		}
		else
		{
			hfMessage.Value = "images/fail.gif,";
		}
	}
	//选择开启
	protected void LinkButton1_Click(object sender, EventArgs e)
	{
		// Setting "1" and calling Init disables this button and enables LinkButton2;
		// LinkButton2_Click does the reverse.
		HiddenPass.Value = "1";
		Init();
	}
	//选择关闭
	protected void LinkButton2_Click(object sender, EventArgs e)
	{
		HiddenPass.Value = "0";
		Init();
	}
}
