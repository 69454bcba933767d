/*
 * Reads the sign-in settings from TrustLogon.AlipayConfig and passes them, with an empty default
 * view, to TrustLogon.AlipayUserService. The form that service builds is written into a label
 * together with a script that submits it as soon as the page loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// 页面功能: 支付宝授权登录接口接入页
/// </summary>
public class TrustLogon_AlipayLogon : System.Web.UI.Page
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    /// <summary>
    /// Label.Text is rendered without encoding, so the form markup and script placed here reach the
    /// browser as live HTML.
    /// </summary>
    protected System.Web.UI.WebControls.Label lbButton;

    /// <summary>
    /// 支付宝授权登录页面
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // 从支付宝授权登录配置文件中初始化变量
        TrustLogon.AlipayConfig Config = new TrustLogon.AlipayConfig();
        string partner = Config.Partner;
        string key = Config.Key;
        string return_url = Config.Return_url;
        string input_charset = Config.Input_charset;
        string sign_type = Config.Sign_type;
        string _default_view = "";

        ////////////////////////////////////////////请求参数////////////////////////////////////////////

        TrustLogon.AlipayUserService userService = new TrustLogon.AlipayUserService(partner, return_url, _default_view, key, input_charset, sign_type);

        //构造请求表单并输出，页面加载后自动提交
        String sHtmlText = userService.Build_Form();
        // The form from Build_Form must be named alipaysubmit, or the script finds no form and
        // nothing is submitted.
        lbButton.Text = sHtmlText + @"<script>document.forms['alipaysubmit'].submit();</script>";
    }
}
