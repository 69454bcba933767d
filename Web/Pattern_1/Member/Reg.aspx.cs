/*
 * Runs the member registration page. On first load it closes the page when the site is switched
 * off, fills the referrer box from a Recommend cookie, and builds the form from the registration
 * settings list. Header and footer are rendered from NVelocity templates and trimmed so the page
 * can wrap its own form in them. On submit, ImageButton1_Click checks the fields against the same
 * settings list, stores the member, credits a referrer, and then either emails an activation link
 * or signs the user straight in. The province, city and area lists fill one level at a time
 * through postbacks.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.WEB;


public partial class Pattern_1_Member_Reg : System.Web.UI.Page
{
    /// <summary>
    /// Site configuration row 1, loaded once when the page object is created and read by the
    /// template, title and URL helpers.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            SSF_Config model = new SSF_Config();
            model = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect with its default arguments ends the response here, so a closed
            // site never reaches the form setup below.
            if (model.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie cookie = Request.Cookies["Recommend"];
            // A referrer carried in the Recommend cookie is shown in ReUserId with its panel made
            // visible. ImageButton1_Click later reads that box to credit the referrer.
            if (cookie != null && cookie.ToString() != "")
            {
                string str = cookie.Values["ReUserId"] ?? "";
                if (str != "")
                {
                    ReUserId.Text = str;
                    Panel1.Visible = true;
                }
            }
            GetRegSet();
            // The script is registered under an empty key, and the false argument means script
            // tags are not added around it.
            ScriptManager.RegisterStartupScript(Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
        }
    }
    #region 模板调用
    public string GetHeader()
    {
        var list = new List<string>();
        // The list filled by the out parameter is not used here; only the template is passed on to
        // be rendered.
        var template = PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Head);
        var str = NVelocityEncapsulation.writerThisPage(template, PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf));
        // The page keeps only the part of the header after the first container"> marker. For
        // example, "<div class="container">NAV" yields "NAV". A header without the marker is
        // reported through CheckHeader instead.
        if (str.IndexOf("container\">") == -1) { return CheckHeader(); }
        return str.Substring(str.IndexOf("container\">") + "container\">".Length);
    }
    protected string CheckHeader()
    {
        // Sends the browser back to the referring page, or to /Default.aspx when there is none.
        // The empty string returned means no header markup is emitted.
        var url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }
    public string GetBottom()
    {
        var list = new List<string>();
        var template = PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Foot);
        var str = NVelocityEncapsulation.writerThisPage(template, PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf));
        // The closing div/form, body and html tags are removed because this page closes them
        // itself. $path becomes the template folder from GetUrl.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());

    }
    public string GetDefaltNav()
    {
        // Chooses the static home page when the site is set to generate HTML (IsHtml other than
        // 0).
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        return "/Default.html";
    }
    public string GetUrl()
    {
        SSF_ModelType St = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        if (St != null)
        {
            // For a model type whose MUrl is "/blue", this gives "/HTMLModel/blue". An unknown
            // model gives "".
            return "/HTMLModel" + St.MUrl;
        }
        return "";
    }
    public string GetTitle()
    {
        return "用户注册 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }
    #endregion

    protected void Image1_Click(object sender, ImageClickEventArgs e)
    {
        // Assigning the image URL again makes the browser fetch Code.aspx anew, which gives a
        // fresh verification image.
        CodeImg.ImageUrl = "Code.aspx";
    }

    /// <summary>
    /// 提交注册:按注册设置(SSF_RegSet,顺序同 GetRegSet)检查必填项、两次密码、验证码,用户名已有则拒绝;
    /// 启用邮件验证(SSF_Set.IsUseEmail)时新会员未激活,激活链接(activate.aspx)发到其邮箱,否则直接登录
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        List<SSF_RegSet> model = SSF_RegSetManager.GetAllSSF_RegSets() as List<SSF_RegSet>;
        // Each slot lines up with the settings row at the same index. Slots 6 (sex) and 10
        // (region) are null because those are drop-down lists, so the empty-field loop skips them.
        TextBox[] fields = { UserId, PassWord, PwdTwo, Email, AuthCode, TrueName, null, IDCard, Phone, Mobile, null, Address, ZipCode, BirthDate };
        for (int i = 0; i < fields.Length; i++)
        {
            // 用户名、密码总是必填;其余项在显示且必填(IsShow、IsBT)时必填
            if (fields[i] != null && (i < 2 || (model[i].IsShow == 1 && model[i].IsBT == 1)) && fields[i].Text.Trim() == "")
            {
                // Only the first empty required field is reported, using that row's NoNull text,
                // and nothing is saved.
                Response.Write("<script>alert('" + model[i].NoNull + "');</script>");
                return;
            }
        }
        // The confirmation is compared only when the settings show the confirm box. Both values
        // are trimmed, so "abc " and "abc" count as equal.
        if (model[2].IsShow == 1 && PwdTwo.Text.Trim() != PassWord.Text.Trim())
        {
            Response.Write("<script>alert('" + model[2].Format + "');</script>");
            return;
        }
        // The CheckCode cookie must hold the signed form of the typed code. A missing cookie or a
        // mismatch is rejected with row 4's IsExist message.
        if (model[4].IsShow == 1 && (Request.Cookies["CheckCode"] == null || Request.Cookies["CheckCode"].Value != DALTELIX.WEB.CookieSign.Sign(AuthCode.Text.Trim())))
        {
            Response.Write("<script>alert('" + model[4].IsExist + "');</script>");
            return;
        }
        string userId = UserId.Text.Trim();
        // Row 0's IsExist text is shown when the user name is already taken.
        if (SSF_MemberManager.GetSSF_MemberByUserId(userId) != null)
        {
            Response.Write("<script>alert('" + model[0].IsExist + "');</script>");
            return;
        }
        SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
        SSF_Member member = new SSF_Member();
        member.UserId = userId;
        // The trimmed password is stored as an MD5 hash produced by FormsAuthentication, so the
        // hash covers the same trimmed text that was compared above.
        member.PassWord = FormsAuthentication.HashPasswordForStoringInConfigFile(PassWord.Text.Trim(), "MD5");
        member.Email = Email.Text.Trim();
        member.TrueName = TrueName.Text.Trim();
        // Convert.ToInt32 throws if the sex list's selected value is not numeric.
        member.Sex = Convert.ToInt32(Sex.SelectedValue);
        member.IDCard = IDCard.Text.Trim();
        member.Phone = Phone.Text.Trim();
        member.Mobile = Mobile.Text.Trim();
        member.Province = Province.SelectedValue;
        member.City = City.SelectedValue;
        member.Area = Area.SelectedValue;
        member.Address = Address.Text.Trim();
        member.Code = ZipCode.Text.Trim();
        // Birth date is set only when text was entered. Convert.ToDateTime throws on text it
        // cannot parse.
        if (BirthDate.Text.Trim() != "")
        {
            member.BirthDate = Convert.ToDateTime(BirthDate.Text.Trim());
        }
        member.RegIp = GetRealIP.GetIP();
        member.Pass = 1;
        // New members start with RegStocks points only when IsRegStocks is 1. With email
        // activation on, IsActivation is "0" until the emailed link is used.
        member.JF = set.IsRegStocks == 1 ? set.RegStocks : 0;
        member.IsActivation = set.IsUseEmail == 1 ? "0" : "1";
        // The member is saved before the referrer and activation steps, so a failure in those
        // steps leaves the account in place.
        SSF_MemberManager.AddSSF_Member(member);
        // 经推广链接注册(推荐人在 ReUserId 中):按推广设置(SSF_SetPopularize)记下推广记录,赠送积分时推荐人得积分;
        // 提成在下单时按记录和提成比例记下
        SSF_Member recommender = SSF_MemberManager.GetSSF_MemberByUserId(ReUserId.Text.Trim());
        if (recommender != null)
        {
            SSF_SetPopularize setPopularize = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);
            SSF_Popularize popularize = new SSF_Popularize();
            popularize.Recommend = recommender.UserId;
            popularize.Recommended = userId;
            popularize.IsTime = setPopularize.IsTime;
            popularize.IsMemDj = setPopularize.IsMemDj;
            popularize.EndTime = setPopularize.EndTime;
            popularize.MemDj = setPopularize.MemDj;
            popularize.IsJf = setPopularize.IsJf;
            // Points for the referrer are 0 unless IsJf is 1. For example, with IsJf 1 and Jf 50,
            // a referrer holding 100 ends with 150 and an integral entry of type 2.
            popularize.Jf = setPopularize.IsJf == 1 ? setPopularize.Jf : 0;
            popularize.ReDate = DateTime.Now;
            SSF_PopularizeManager.AddSSF_Popularize(popularize);
            if (popularize.Jf != 0)
            {
                recommender.JF = recommender.JF + popularize.Jf;
                SSF_MemberManager.ModifySSF_MemberJF(recommender);
                SSF_IntegralManager.AddIntegral(recommender.UserId, popularize.Jf, 2, "推广会员注册赠送积分");
            }
        }
        if (set.IsUseEmail == 1)
        {
            SSF_MailBox mailBox = SSF_MailBoxManager.GetSSF_MailBoxById(1);
            // The activation link always uses http with the current host and port, and carries the
            // user name encoded by Encryption_Url.
            string link = "http://" + Request.Url.Authority + "/Pattern_1/Member/activate.aspx?ActivationId=" + Encryption_Url.Encode(userId);
            new Email().Send(member.Email, mailBox.RegJHTitle, mailBox.RegJHContent.Replace("$UserName$", userId) + "<p><a href=\"" + link + "\">" + link + "</a></p>");
            // The redirect to Login.aspx happens in the browser script, and the return stops the
            // sign-in steps below.
            Response.Write("<script>alert('注册成功！请查收邮件激活您的账号！');location='Login.aspx';</script>");
            return;
        }
        // 直接登录:与登录页一样记下登录日志(会员中心显示本次登录IP)
        SSF_LoginLog loginlog = new SSF_LoginLog();
        loginlog.UserId = userId;
        loginlog.LiginIp = member.RegIp;
        loginlog.LoginTime = DateTime.Now;
        // Type 1 is the value this registration path writes for the login log entry.
        loginlog.Type = 1;
        SSF_LoginLogManager.AddSSF_LoginLog(loginlog);
        HttpCookie cookie = new HttpCookie("Login");
        // The plain Login cookie carries the user name, and LoginSign carries its signature so the
        // two can be checked against each other.
        cookie.Values.Add("UserId", userId);
        Response.AppendCookie(cookie);
        Response.AppendCookie(new HttpCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(userId)));
        Response.Redirect("UserCenter.aspx");
    }

    /// <summary>
    /// Applies the settings rows to the form by index: 0 user, 1 password, 2 confirm, 3 email, 4
    /// code, 5 real name, 6 sex, 7 ID card, 8 phone, 9 mobile, 10 region, 11 address, 12 zip, 13
    /// birth date, 14 referrer. The list must hold at least 15 rows in that order.
    /// </summary>
    protected void GetRegSet()
    {
        BindDrop();
        List<SSF_RegSet> model = SSF_RegSetManager.GetAllSSF_RegSets() as List<SSF_RegSet>;
        lblUserId.Text = model[0].RegName;
        UserRules.Text = model[0].Rules;
        lblPwd.Text = model[1].RegName;
        PwdRules.Text = model[1].Rules;
        if (model[2].IsShow == 0)
        {
            plPwdTwo.Visible = false;
        }
        lblPwdTwo.Text = model[2].RegName;
        PwdTwoRules.Text = model[2].Rules;
        if (model[3].IsShow == 0)
        {
            // The email panel is hidden with CSS instead of Visible, so it is still rendered.
            // IsCheck and IsShow below pass its flags to the page for the client side.
            plEmail.Style.Add("display", "none");
        }
        if (model[3].IsBT == 0)
        {
            // Each pl…BT control hidden when IsBT is 0 is the required marker for that field. The
            // field itself stays shown.
            plEBT.Visible = false;
        }
        IsCheck.Value = model[3].IsBT.ToString();
        IsShow.Value = model[3].IsShow.ToString();
        lblEmail.Text = model[3].RegName;
        EmailRules.Text = model[3].Rules;
        if (model[5].IsShow == 0)
        {
            plTrueName.Visible = false;
        }
        if (model[5].IsBT == 0)
        {
            plTNBT.Visible = false;
        }
        lblTrueName.Text = model[5].RegName;
        TrueNameRules.Text = model[5].Rules;
        TrueNameNoNull.Text = model[5].NoNull;
        TrueNameThrough.Text = model[5].Through;

        #region 性别
        if (model[6].IsShow == 0)
        {
            plSex.Visible = false;
        }
        if (model[6].IsBT == 0)
        {
            plSBT.Visible = false;
        }
        lblSex.Text = model[6].RegName;
        SexRules.Text = model[6].Rules;
        #endregion

        #region 证件号
        if (model[7].IsShow == 0)
        {
            plIDCard.Visible = false;
        }
        if (model[7].IsBT == 0)
        {
            plICBT.Visible = false;
        }
        lblIDCard.Text = model[7].RegName;
        IDCardRules.Text = model[7].Rules;
        IDCardNoNull.Text = model[7].NoNull;
        IDCardThrough.Text = model[7].Through;
        IDCardFormat.Text = model[7].Format;
        #endregion
        #region 电话
        if (model[8].IsShow == 0)
        {
            plPhone.Visible = false;
        }
        if (model[8].IsBT == 0)
        {
            plPBT.Visible = false;
        }
        lblPhone.Text = model[8].RegName;
        PhoneRules.Text = model[8].Rules;
        PhoneNoNull.Text = model[8].NoNull;
        PhoneThrough.Text = model[8].Through;
        PhoneFormat.Text = model[8].Format;
        #endregion
        #region 移动电话
        if (model[9].IsShow == 0)
        {
            plMobile.Visible = false;
        }
        if (model[9].IsBT == 0)
        {
            plMBT.Visible = false;
        }
        lblMobile.Text = model[9].RegName;
        MobileRules.Text = model[9].Rules;
        MobileNoNull.Text = model[9].NoNull;
        MobileThrough.Text = model[9].Through;
        MobileFormat.Text = model[9].Format;
        #endregion
        #region 所在地区
        if (model[10].IsShow == 0)
        {
            plSSQ.Visible = false;
        }
        lblSSQ.Text = model[10].RegName;
        #endregion
        #region 出生日期
        if (model[13].IsShow == 0)
        {
            plBirthDate.Visible = false;
        }
        if (model[13].IsBT == 0)
        {
            plBDBT.Visible = false;
        }
        lblBirthDate.Text = model[13].RegName;
        BirthDateRules.Text = model[13].Rules;
        #endregion
        #region 邮政编码
        if (model[12].IsShow == 0)
        {
            plZipCode.Visible = false;
        }
        if (model[12].IsBT == 0)
        {
            plZCBT.Visible = false;
        }
        lblZipCode.Text = model[12].RegName;
        ZipCodeRules.Text = model[12].Rules;
        ZipCodeNoNull.Text = model[12].NoNull;
        ZipCodeThrough.Text = model[12].Through;
        ZipCodeFormat.Text = model[12].Format;
        #endregion
        #region 通讯地址
        if (model[11].IsShow == 0)
        {
            plAddress.Visible = false;
        }
        if (model[11].IsBT == 0)
        {
            plABT.Visible = false;
        }
        lblAddress.Text = model[11].RegName;
        AddressRules.Text = model[11].Rules;
        AddressNoNull.Text = model[11].NoNull;
        AddressThrough.Text = model[11].Through;
        #endregion
        #region 验证码
        if (model[4].IsShow == 0)
        {
            plAuthCode.Visible = false;
        }
        // hfmail hands the email-activation switch to the page for the client side.
        hfmail.Value = SSF_SetManager.GetIsUseEmail();

        lblAuthCode.Text = model[4].RegName;
        AuthCodeExist.Text = model[4].IsExist;
        AuthCodeRules.Text = model[4].Rules;
        #endregion
        #region 推荐人
        TJPRules.Text = model[14].Rules;
        lblTJP.Text = model[14].RegName;
        #endregion
        #region 协议
        SSF_Set ss = SSF_SetManager.GetSSF_SetById(1);
        RegAgreement.Text = ss.RegAgreement;
        #endregion
    }


    public string GetTrueNameIsBT()
    {
        // The settings are looked up by id, and these ids are one higher than the list index used
        // in GetRegSet. Here id 6 is the real-name row at index 5.
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(6);
        return model.IsBT.ToString();
    }
    public string GetIDCardIsBT()
    {
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(8);
        return model.IsBT.ToString();
    }
    public string GetPhoneIsBT()
    {
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(9);
        return model.IsBT.ToString();
    }
    public string GetMobileIsBT()
    {
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(10);
        return model.IsBT.ToString();
    }

    public string GetZipCodeIsBT()
    {
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(13);
        return model.IsBT.ToString();
    }
    public string GetAddressIsBT()
    {
        SSF_RegSet model = SSF_RegSetManager.GetSSF_RegSetById(12);
        // Id 12 is the address row (index 11), and the zip-code getter above reads id 13 (index
        // 12).
        return model.IsBT.ToString();
    }
    /// <summary>
    /// 绑定省份
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
        // A placeholder with value "0" is put at the top of each list. City and area start with
        // only this entry until a parent item is chosen.
        Province.Items.Insert(0, "请选择....");
        Province.Items[0].Value = "0";

        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }

    /// <summary>
    /// 选择省份时触发
    /// </summary>
    protected void Province_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        City.DataSource = SSF_CityManager.GetCitiesByProvince(Province.SelectedValue);
        City.DataTextField = "name";
        City.DataValueField = "code";
        // Binding again replaces the previous cities, so the placeholder has to be inserted again
        // after each bind.
        City.DataBind();
        City.Items.Insert(0, "请选择....");
        City.Items[0].Value = "0";
    }

    /// <summary>
    /// 选择市时触发
    /// </summary>
    protected void City_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Loads the areas for the selected city code. An empty result leaves only the placeholder.
        Area.DataSource = SSF_AreaManager.GetAreasByCity(City.SelectedValue);
        Area.DataTextField = "name";
        Area.DataValueField = "code";
        Area.DataBind();
        Area.Items.Insert(0, "请选择....");
        Area.Items[0].Value = "0";
    }
}
