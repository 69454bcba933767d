/*
 * Runs a password-recovery page. On submit it checks a captcha cookie and matches the member by
 * user ID and email. It then creates a random numeric password, emails it, may also send it by
 * SMS, and saves its MD5 hash to the member record. Header and footer HTML come from NVelocity
 * templates for the configured model. All of these draw on the config row with ID 1, which is
 * loaded into cf when the page instance is built.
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
using DALTELIX.BLL;
using NVelocity;
using System.Net.Mail;
using System.Resources;

public partial class Pattern_1_Help_FinePSW : System.Web.UI.Page
{
    /// <summary>
    /// 获取配置
    /// </summary>
    private DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    #region 页面权限
    protected void Page_Load(object sender, EventArgs e)
    {
        // The closed-site check runs only on the first GET, so postbacks skip it; the script
        // registration below runs on every request.
        if (!IsPostBack)
        {
            //配置表对象
            SSF_Config configM = SSF_ConfigManager.GetSSF_ConfigById(1);
            //判断网站是否关闭
            if (configM.IsClose == 1)
            {
                // Response.Redirect with one argument ends the response, so nothing after it runs
                // for a closed site.
                Response.Redirect("/Close.aspx");
            }
        }

        // Registered on every request, postbacks included, with an empty key.
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, GetType(), "", DALTELIX.WEB.CopyrightUpdate.PageASK, false);
    }

    #endregion
    #region 头部公共方法

    /// <summary>
    /// 获取注册页头部HTML
    /// </summary>
    public string GetHeader()
    {

        //模板写入字符串初始
        List<string> WriterList = new List<string>();

        //解析标签写入的HTML
        string writerHTML = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out WriterList, (cf.Model).ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));

        //判断头部之中否存在container
        if (writerHTML.IndexOf("container\">") == -1)
        {
            // With no container marker, CheckHeader writes an alert-and-navigate script into the
            // response, and the header renders as an empty string.
            return CheckHeader();
        }

        // Keeps only what follows the first marker, e.g. "<div class=\"container\">ABC" yields
        // "ABC".
        return writerHTML.Substring(writerHTML.IndexOf("container\">") + "container\">".Length);

    }

    /// <summary>
    /// 不符合模板规范的处理方式
    /// </summary>
    protected string CheckHeader()
    {
        // Falls back to the home page when the request carries no referrer.
        string BackUrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(BackUrl) + "');</script>");
        return "";
    }

    #endregion

    #region 底部公共方法

    /// <summary>
    /// 底部
    /// </summary>
    public string GetBottom()
    {

        //解析标签写入的HTML
        List<String> WriterList = new List<string>();

        //解析标签写入的HTML
        string writerHTML = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out WriterList, (cf.Model).ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));

        // Removes the listed closing tags from the footer template and replaces $path with the
        // template folder URL from GetUrl.
        return writerHTML.Replace("</from>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl()); ;

    }

    /// <summary>
    /// 获取默认页
    /// </summary>
    public string GetDefaltNav()
    {
        // Only 0 selects the .aspx home page; any other value selects the static .html one.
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
    /// 得到URL
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType modelTypeM = (DALTELIX.BLL.SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model));
        // MUrl is appended with nothing inserted between it and "/HTMLModel".
        return "/HTMLModel" + modelTypeM.MUrl;
    }
    #endregion

    #region 找回密码发送邮件
    /// <summary>
    /// 获取TITLE
    /// </summary>
    public string GetTitle()
    {
        return "找回密码 - " + cf.AllTitle + DALTELIX.WEB.CopyrightUpdate.copyright;
    }
    /// <summary>
    /// 密码邮件发送(返回为空则发送邮件错误)
    /// </summary>
    /// <param name="userid">会员ID</param>
    /// <param name="useremail">会员EMAIL</param>
    /// <returns></returns>
    public string SendPassWord(string userid,string useremail)
    {
        // Mailbox settings row 1 supplies the subject and the body template with its $UserName$,
        // $UserId$ and $PassWord$ placeholders.
        SSF_MailBox m = DALTELIX.BLL.SSF_MailBoxManager.GetSSF_MailBoxById(1);
        #region
        //数据
        SSF_Member memberM=DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(userid);
        // The same Email object both generates the numeric password and sends the message.
        Email e=new Email();
        //发送邮箱
        string sMail=useremail;
        //邮件标题
        string sTitle=m.PwdTitle;
        //邮件内容
        string sContent=m.PwdContent;
        //休创邮件模板
        sContent = sContent.Replace("$UserName$", memberM.TrueName);
        //休创邮件模板
        sContent = sContent.Replace("$UserId$", userid);
        //随机生成的密码
        string pwd = e.GetNumPwd();
        //构造邮件模板
        sContent = sContent.Replace("$PassWord$", pwd);
        
        //发送邮件
        if (e.Send(sMail, sTitle, sContent))
        {
            // Returns the plaintext password so the caller can send it by SMS and hash it; an
            // empty string means sending failed.
            return pwd;
        }
        else
        {
            return "";
        }
        #endregion
    }
    #endregion
    protected void CodeImg_Click(object sender, System.Web.UI.ImageClickEventArgs e)
    {

    }
    protected void btmSubmit_Click(object sender, EventArgs e)
    {
        HttpCookie checkCookie = Request.Cookies["CheckCode"];
        // The cookie holds a signed form of the expected code, so the trimmed input is signed the
        // same way and the two are compared.
        if (checkCookie != null && checkCookie.Value == DALTELIX.WEB.CookieSign.Sign(Code.Text.Trim()))
        {
          
            #region
            //获取数据
            string userid = UserId.Text.Trim();
            string useremail = UserEmail.Text.Trim();
            //声明会员对象
            DALTELIX.Models.SSF_Member m = new SSF_Member();
            //判断帐户和密码是否正确
            m = SSF_MemberManager.GetSSF_MemberByIdEmail(userid, useremail);
            // A null result and a member with Id 0 are both treated as no match.
            if (m != null && m.Id != 0)
            {
                //存储随机产生的密码
                string pwds = SendPassWord(userid, useremail);
                // The password is changed only after the email has been sent, so when sending
                // fails the stored password stays as it was.
                if (pwds != "")
                {
                    #region 短信
                    // SMS goes out only when message type 3 is enabled and the member has a phone
                    // number.
                    if (ShortInterFace.getTrueFalse(3) && ShortInterFace.getTelphoneNaN(userid) != "")
                    {
                        List<string> li = new List<string>();
                        li.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages(3 + ""));
                        li.Add(pwds);
                        // The template for type 3 and the new password fill the content, which is
                        // then sent to the member's number.
                        string state = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(li, 3), userid));
                        SSF_ShortMessageThink ssfsh = new SSF_ShortMessageThink();
                        // The send result is logged whether it succeeded or not.
                        ssfsh.SetState = ShortInterFace.stateValue(state);
                        ssfsh.MemberUid = userid;
                        ssfsh.ShortContent = ShortInterFace.contentIm;
                        ssfsh.StarTime = DateTime.Now;
                        SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(ssfsh);
                    }
                    #endregion
                    //加密密码
                    string epwd = System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(pwds, "MD5");
                    // Only the hash is stored; the plaintext exists only in the email and SMS.
                    m.PassWord = epwd;
                    ErrorMessage.Text = "guol ";
                    //判断是否找回成功
                    if (SSF_MemberManager.ModifySSF_Member(m))
                    {
                        Response.Write("<script language=javascript>alert('随即密码已发送到您的注册邮箱，请注意查收！');location='/Pattern_1/Member/Login.aspx'</script>");
                    }
                    else
                    {
                        Response.Write("<script language=javascript>alert('系统错误，请重试！');history.back();</script>");
                    }
                }
                    //邮件发送错误
                else
                {
                    // Reached when the email could not be sent.
                    ErrorMessage.Text = "您的邮箱填写不正确，无法将邮件发送指定邮箱！如有问题请联系我们客服!";
                }
            }
            else
            {
                ErrorMessage.Text = "会员账号或Email错误!";
            }
            #endregion
        }
        else
        {
        
            ErrorMessage.Text = "验证码输入错误!";
        }
    }
}
