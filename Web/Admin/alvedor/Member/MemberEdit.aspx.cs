/*
 * Admin page for editing one member record. On first load it fills the province, city and area
 * lists, the member-group list and the form fields from the member whose id is in the query
 * string. HiddenId and HiddenPass carry the record id and status value across postbacks. The
 * status buttons change only HiddenPass, and that value is written when the profile is saved. The
 * save and password handlers each reload the record by HiddenId, change it, and report the result
 * as an image path plus an optional follow-up page, separated by a comma.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using DALTELIX.BLL;
using DALTELIX.Models;
using System.Web.Security;

public class Admin_alvedor_Member_MemberEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox UserId;
    /// <summary>
    /// Holds the member status as "0" or "1"; InitPass reads it to decide which status button is
    /// enabled.
    /// </summary>
    protected HiddenField HiddenPass;
    protected LinkButton LinkButton1;
    protected LinkButton LinkButton2;
    protected DropDownList MemberDJ;
    protected TextBox JF;
    protected Label DJ;
    protected TextBox MyCount;
    protected TextBox Email;
    protected TextBox TrueName;
    protected RadioButtonList Sex;
    protected TextBox BirthDate;
    protected TextBox IDCard;
    protected TextBox Phone;
    protected TextBox Mobile;
    protected DropDownList Province;
    protected DropDownList City;
    protected DropDownList Area;
    protected TextBox Code;
    protected TextBox Address;
    /// <summary>
    /// Record id written by Init and read by both save handlers, so they work without the query
    /// string.
    /// </summary>
    protected HiddenField HiddenId;
    protected ImageButton ImageButton1;
    protected HiddenField hfMessage;
    protected TextBox newpwd;
    protected TextBox TextBox1;
    protected HiddenField HiddenField3;
    protected ImageButton ImageButton3;
    protected HiddenField hs1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    { 
        if (!IsPostBack)
        {
            // A first request with no referrer is sent back to the admin default page before any
            // data is loaded.
            if (Request.UrlReferrer == null)//防止刷新
            {
                Response.Redirect("../default.aspx");
            }

            // The lists must get their "0" placeholders before Init adds city and area items and
            // selects values in them.
            BindDrop();

            if (Request.QueryString["id"] != null)
            {
                int Id = Convert.ToInt32(Request.QueryString["id"]);
                //绑定会员组
                InitMemberDJ();
                Init(Id);
                // Runs after Init because it reads the status that Init copied into HiddenPass.
                InitPass();
            }
        }
    }

    public void InitMemberDJ()
    {
        MemberDJ.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJNew();
        MemberDJ.DataTextField = "DJName";
        MemberDJ.DataValueField = "Id";
        MemberDJ.DataBind();
        // A value of "0" means no special group, and Init selects this entry for ordinary members.
        MemberDJ.Items.Insert(0, new ListItem("非特殊会员组","0"));
    }

    public void Init(int id)
    {
        SSF_Config c = SSF_ConfigManager.GetSSF_ConfigById(1);
        SSF_Member Info = SSF_MemberManager.GetSSF_MemberById(id);
        HiddenId.Value = Info.Id.ToString();
        UserId.Text = Info.UserId;
        JF.Text = Info.JF.ToString();
        Email.Text = Info.Email;
        TrueName.Text = Info.TrueName;
        Phone.Text = Info.Phone;
        Mobile.Text = Info.Mobile;
        // An empty province leaves the "0" placeholder selected.
        if (Info.Province.ToString() != "")
        {
            Province.SelectedValue = Info.Province.ToString();
        }
        foreach (SSF_City city in SSF_CityManager.GetCitiesByProvince(Info.Province))
        {
            City.Items.Add(new ListItem(city.Name, city.Code));
        }
        foreach (SSF_Area area in SSF_AreaManager.GetAreasByCity(Info.City))
        {
            Area.Items.Add(new ListItem(area.Name, area.Code));
        }
        // The city is selected only after its items have been appended, because SelectedValue
        // needs a matching item.
        if (Info.City.ToString() != "")
        {
            City.SelectedValue = Info.City.ToString();
        }
        if (Info.Area.ToString() != "")
        {
            Area.SelectedValue = Info.Area.ToString();
        }
        Code.Text = Info.Code;
        Address.Text = Info.Address; 
        HiddenPass.Value = Info.Pass.ToString();
        MyCount.Text = Info.MyCount.ToString();
        //是否特殊会员
        if (Info.DJ!=0&&ISM(Info.DJ))
        {
            MemberDJ.Items.FindByValue(Info.DJ.ToString()).Selected = true;
            JF.Enabled = false;
        }
        else
        {
            MemberDJ.Items.FindByValue("0").Selected = true;
            if (Info.IsActivation == "1")
            {
                // A null result means no level matches the points, and the label is then left
                // blank.
                if (SSF_MemberDJManager.GetDJByJF(Info.JF) != null)
                {
                    DJ.Text = SSF_MemberDJManager.GetDJByJF(Info.JF).DJName;
                }
            }
            else
            {
                DJ.Text = "邮箱未激活";
            }
        }
        BirthDate.Text = Info.BirthDate.ToShortDateString();
        IDCard.Text = Info.IDCard.ToString();
        Sex.SelectedValue = Info.Sex.ToString();
       
    }
    /// <summary>
    /// 验证会员组是否特殊
    /// </summary>
    /// <param name="mdj">会员组</param>
   protected bool ISM(int mdj)
   {
       // Returns true only when the group exists and its IsTS flag is 1. An unknown id gives
       // false.
       SSF_MemberDJ memdj = SSF_MemberDJManager.GetSSF_MemberDJById(mdj);
       if(memdj!=null)
       {
           if(memdj.IsTS==1)
           {
               return true;
           }
       }
       return false;
   }

    #region 会员状态
    public void InitPass()
    {
        // "0" enables LinkButton1 and "1" enables LinkButton2. Any other value leaves both buttons
        // as they are.
        if (HiddenPass.Value == "0")
        {
            this.LinkButton1.Enabled=true;
            this.LinkButton2.Enabled=false;
            return;
        }
        if (HiddenPass.Value == "1")
        {   
            LinkButton1.Enabled = false;
            LinkButton2.Enabled = true;
            return;
        }
    }
    #endregion

   
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        Province.Items.Insert(0, "请选择....");
        Province.Items[0].Value = "0";

        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";

        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    /// <summary>
    /// 修改会员资料
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Reloads the stored record so that any field not set below keeps its saved value.
        int  Id = Convert.ToInt32(HiddenId.Value);
        SSF_Member info = SSF_MemberManager.GetSSF_MemberById(Id);
        info.UserId = UserId.Text;
        // An empty points box, count box or birth date keeps the stored value instead of failing
        // conversion.
        if (JF.Text != "") { info.JF = Convert.ToInt64(JF.Text); }
        info.Email = Email.Text;
        info.TrueName = TrueName.Text;
        info.Phone = Phone.Text;
        info.Mobile = Mobile.Text;
        info.Province = Province.SelectedValue;
        // City and area are read as the raw request values named City and Area, not through the
        // controls' SelectedValue.
        info.City = Request["City"];
        info.Area = Request["Area"];
        info.Code = Code.Text;
        info.Address = Address.Text;
        if (MyCount.Text != "") { info.MyCount = Convert.ToDecimal(MyCount.Text); }
        info.DJ = Convert.ToInt32(MemberDJ.SelectedValue);
        info.Sex = Convert.ToInt32(Sex.SelectedValue);
        if (BirthDate.Text != "")
        {
            info.BirthDate = Convert.ToDateTime(BirthDate.Text);
        }
        info.IDCard = IDCard.Text.Trim();
        // Saves the status last set by the status buttons, which until now was held only in
        // HiddenPass.
        info.Pass = Convert.ToInt32(HiddenPass.Value);
       
        bool ret = SSF_MemberManager.ModifySSF_Member(info);
        if (ret)
        {
            // On success the message includes the list page to go to next. On failure it has only
            // the image.
            hfMessage.Value = "images/success.gif,MemberList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    #region 会员状态修改
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // The change is only staged in HiddenPass and becomes permanent when the profile is saved.
        HiddenPass.Value = "1";
        InitPass();
    }

    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        HiddenPass.Value = "0";
        InitPass();
    }

    #endregion


   

    /// <summary>
    /// 修改密码
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Member Info = SSF_MemberManager.GetSSF_MemberById(Convert.ToInt32(HiddenId.Value));
        // The trimmed new password is stored as an MD5 hash from FormsAuthentication. All other
        // fields are saved as they were loaded.
        Info.PassWord = FormsAuthentication.HashPasswordForStoringInConfigFile(newpwd.Text.Trim(), "MD5");
        bool ret = SSF_MemberManager.ModifySSF_Member(Info);
        if (ret)
        {
            // Uses the same image-and-page format as hfMessage, but in its own hidden field.
            hs1.Value = "images/success.gif,MemberList.aspx";
        }
        else
            hs1.Value = "images/fail.gif,";
    }

   
}
