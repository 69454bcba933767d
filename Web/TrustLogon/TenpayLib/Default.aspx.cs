/*
 * Builds a link for a Tenpay "login" share request and writes it into the page on first load. It
 * reads site config record 1 and trust-logon record 3. The key and merchant id come from the
 * trust-logon record, and the config domain forms the redirect and attach URLs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using tenpay;
using DALTELIX.BLL;
using DALTELIX.Models;

   public class TrustLogon_TenpayLib_Default : System.Web.UI.Page 
   {
        protected HtmlForm Form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        // Postbacks skip this step, so the link is written only on the first request.
        if (!Page.IsPostBack)
        {
            GetUrl();
        }
        }
       
        protected void GetUrl()
        {
            SSF_Config c = SSF_ConfigManager.GetSSF_ConfigById(1);

            // If either lookup returns null, the property reads below throw.
            SSF_TrustLogon model = SSF_TrustLogonManager.GetSSF_TrustLogonById(3);

             ///密钥
            string key = model.OnLineKey;

            ///签名类型
            string sign_type = "md5";
            ///访问模式
            string sign_encrypt_keyid = "0";
            ///字符集编码
            string input_charset = "UTF-8";

            ///业务类型
            string service = "login";
            ///商户编号
            string chnid = model.OnLineId;

            ///支付类型
            string chtype = "0";

            string redirect_url = "http://www." + c.Domain + "/TrustLogon/TenpayLib/return_url.aspx";

            string attach = "http://www." + c.Domain;

            string tmstamp = tenpay.TenpayUtil.UnixStamp().ToString();

            // The handler is bound to the current HttpContext.
            tenpay.ShareRequestHandler reqHandler = new tenpay.ShareRequestHandler(Context);

            //设置密钥
            reqHandler.setKey(key);
            reqHandler.init();
            //参数设置
            reqHandler.setParameter("sign_type", sign_type);
            reqHandler.setParameter("sign_encrypt_keyid", sign_encrypt_keyid);

            reqHandler.setParameter("input_charset", input_charset);

            reqHandler.setParameter("service", service);
            reqHandler.setParameter("chnid", chnid);

            reqHandler.setParameter("chtype", chtype);
            reqHandler.setParameter("redirect_url", redirect_url);
            reqHandler.setParameter("attach", attach);
            reqHandler.setParameter("tmstamp", tmstamp);
            //获取请求带参数的url
            string reqUrl = reqHandler.getRequestURL();
            // The anchor opens in a new window, with reqUrl concatenated directly into href.
            string strform = "<a target=\"_blank\" href=\"" + reqUrl + "\">共享登陆</a>";
            Response.Write(strform);
        }
   }
