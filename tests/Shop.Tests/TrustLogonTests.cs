/*
 * Drives a Browser from the member login page through each sign-in button or link and checks where
 * it lands, what the page says and whether a "Login" cookie was set. Buttons are triggered by
 * post-back and links by reading their href from the login page. Some tests rewrite the key and
 * secret columns of an SSF_TrustLogon row through DBHelper to reach other branches. Each of those
 * tests saves the row first and writes it back in a finally block. The xUnit collection keeps
 * these tests from running in parallel with others in "stack".
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using DALTELIX.DAL;
using Xunit;

namespace Shop.Tests
{
    /// <summary>
    /// The sign-in buttons of /Pattern_1/Member/Login.aspx and the pages under /TrustLogon/
    /// they lead to. The sign-in services are stand-ins that refuse, so every path ends in a refusal and nobody is signed in,
    /// save an answer that carries the service's signature.
    /// </summary>
    [Collection("stack")]
    public class TrustLogonTests
    {
        /// <summary>
        /// Every test starts here, and the EndsWith checks use this path to show that a post-back
        /// stayed on the login page.
        /// </summary>
        const string LoginPage = "/Pattern_1/Member/Login.aspx";

        /// <summary>
        /// Signed in means only that a cookie named "Login" exists for the site; its value is not
        /// checked.
        /// </summary>
        static bool SignedIn(Browser b)
        {
            return b.Cookies.GetCookies(new Uri(Browser.Site))["Login"] != null;
        }

        /// <summary>
        /// Each call makes a new Browser, so cookies from an earlier step do not carry over. The
        /// status check makes a broken login page fail here rather than in a later assertion.
        /// </summary>
        static Browser OpenLogin()
        {
            var b = new Browser();
            b.Get(LoginPage);
            Assert.Equal(200, b.Status);
            return b;
        }

        /// <summary>The href of a trust-logon link on the login page.</summary>
        static string Link(string html, string id)
        {
            // The id must come directly before href in the tag, or the group is empty and the
            // assertion fails. The id is joined into the pattern without escaping.
            string href = Regex.Match(html, "<a id=\"" + id + "\" href=\"([^\"]*)\"").Groups[1].Value;
            Assert.NotEqual("", href);
            return href;
        }

        /// <summary>
        /// Both columns are set in one update, and the command's result is not checked, so an Id
        /// with no row goes unnoticed.
        /// </summary>
        static void SetKeys(int id, string key, string secret)
        {
            DBHelper.ExecuteCommand("update SSF_TrustLogon set OnLineKey = @k, OnLineSecret = @s where Id = @i",
                new[] { new SqlParameter("@k", key), new SqlParameter("@s", secret), new SqlParameter("@i", id) });
        }

        [Fact]
        public void RenrenButtonAsksForTheKeysAndWithThemEndsInTheRefusal()
        {
            // Read before the try so the finally block has the original values; Rows[0] requires
            // that row 4 exists.
            var saved = DBHelper.GetDataSet("select OnLineKey, OnLineSecret from SSF_TrustLogon where Id = 4").Rows[0];
            try
            {
                // With an empty key and secret, the button only alerts and the browser stays on
                // the login page.
                SetKeys(4, "", "");
                var b = OpenLogin();
                b.PostBack("btnrenren");
                Assert.Contains("alert('请先在后台设置API Key和Secret Key！')", b.Html);
                Assert.EndsWith(LoginPage, b.Url);
                Assert.False(SignedIn(b));

                // Once both values are non-empty, the button redirects to the Ren page, which
                // shows its own refusal.
                SetKeys(4, "renren-key", "renren-secret");
                b = OpenLogin();
                b.PostBack("btnrenren");
                Assert.EndsWith("/TrustLogon/Ren/Default.aspx", b.Url);
                Assert.Contains("alert('请授权登录!')", b.Html);
                Assert.False(SignedIn(b));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the original keys.
                SetKeys(4, saved["OnLineKey"].ToString(), saved["OnLineSecret"].ToString());
            }
        }

        [Fact]
        public void SinaButtonEndsInItsReturnPagesRefusalAndWithoutAVerifierItSignsNobodyIn()
        {
            var b = OpenLogin();
            b.PostBack("btnSina");
            Assert.Contains("/TrustLogon/blog/Default.aspx?oauth_verifier=", b.Url);
            Assert.Contains("alert('请授权登录!')", b.Html);
            Assert.False(SignedIn(b));

            // The same return page with no query string gives the same refusal.
            b.Get("/TrustLogon/blog/Default.aspx");
            Assert.Equal(200, b.Status);
            Assert.Contains("alert('请授权登录!')", b.Html);
            Assert.False(SignedIn(b));
        }

        [Fact]
        public void BaiduButtonAndARefusedCodeOnItsReturnPageSignNobodyIn()
        {
            var b = OpenLogin();
            b.PostBack("btnBaudu");
            Assert.Equal(200, b.Status);
            Assert.EndsWith(LoginPage, b.Url);
            Assert.False(SignedIn(b));

            // The token exchange for the code is refused: the page shows no user.
            int logs = Convert.ToInt32(DBHelper.GetDataSet("select count(*) from SSF_LoginLog").Rows[0][0]);
            b.Get("/TrustLogon/baidu/Default.aspx?code=refused-code");
            Assert.Equal(200, b.Status);
            // An empty tt span means no user name was written into the page.
            Assert.Contains("<span id=\"tt\"></span>", b.Html);
            Assert.DoesNotContain("登录成功", b.Html);
            Assert.False(SignedIn(b));
            // Counting before and after shows the refused code added no SSF_LoginLog row.
            Assert.Equal(logs, Convert.ToInt32(DBHelper.GetDataSet("select count(*) from SSF_LoginLog").Rows[0][0]));
        }

        [Fact]
        public void TaobaoLinkEndsInTheRefusalAndARefusedAnswerSignsNobodyIn()
        {
            var b = OpenLogin();
            // The link carries the sign-in service's parameters (HiddenField6); the stand-in gives none.
            string parameters = Regex.Match(b.Html, "id=\"HiddenField6\"[^>]*?(?: value=\"([^\"]*)\")? />").Groups[1].Value;
            // The regex group is empty when HiddenField6 has no value attribute, so the link is
            // requested with a bare "?".
            b.Get(Link(b.Html, "taobaoLogon") + "?" + parameters);
            Assert.Equal(200, b.Status);
            Assert.Contains("alert('请授权登录!')", b.Html);
            Assert.False(SignedIn(b));

            // An answer without a visitor is a failed sign-in.
            string refused = Convert.ToBase64String(Encoding.UTF8.GetBytes("error=access_denied&sub=false"));
            // The answer is base64 of key=value pairs with no visitor_id. It is URI-escaped
            // because base64 can contain '+', '/' and '='.
            b.Get("/TrustLogon/Taobao/Default.aspx?top_parameters=" + Uri.EscapeDataString(refused));
            Assert.Contains("alert('登录失败!')", b.Html);
            Assert.False(SignedIn(b));

            // A visitor's answer signs in only with the service's signature under the App Secret.
            var saved = DBHelper.GetDataSet("select OnLineKey, OnLineSecret from SSF_TrustLogon where Id = 1").Rows[0];
            try
            {
                // The App Secret is read from the OnLineKey column; OnLineSecret stays empty.
                SetKeys(1, "tb-secret", "");
                string visitor = Convert.ToBase64String(Encoding.UTF8.GetBytes("visitor_id=member1&visitor_nick=m&sub=false"));
                // The signature is base64 of the MD5 of the still-encoded parameter string
                // followed by the secret, not of the decoded pairs.
                string sign = Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(visitor + "tb-secret")));
                // The same visitor answer without top_sign is refused.
                b.Get("/TrustLogon/Taobao/Default.aspx?top_parameters=" + Uri.EscapeDataString(visitor));
                Assert.Contains("alert('登录失败!')", b.Html);
                Assert.False(SignedIn(b));
                // With a matching top_sign, the page reports success and sets the Login cookie.
                b.Get("/TrustLogon/Taobao/Default.aspx?top_parameters=" + Uri.EscapeDataString(visitor) + "&top_sign=" + Uri.EscapeDataString(sign));
                Assert.Contains("alert('登录成功!')", b.Html);
                Assert.True(SignedIn(b));
            }
            finally
            {
                SetKeys(1, saved["OnLineKey"].ToString(), saved["OnLineSecret"].ToString());
            }
        }

        [Fact]
        public void AlipayLinkGivesTheFormThatCarriesTheRefusalBack()
        {
            var b = OpenLogin();
            b.Get(Link(b.Html, "alipayLogon"));
            Assert.EndsWith("/TrustLogon/AlipayLogon.aspx", b.Url);
            // The reply is a form that sends is_success=F by GET to return_url.aspx. The next
            // assertion checks for the script that submits it.
            Assert.Contains("<form id=\"alipaysubmit\" name=\"alipaysubmit\" action=\"return_url.aspx\" method=\"get\"><input type=\"hidden\" name=\"is_success\" value=\"F\"/></form>", b.Html);
            Assert.Contains("document.forms['alipaysubmit'].submit();", b.Html);
            Assert.False(SignedIn(b));
        }

        [Fact]
        public void QQLinkGivesItsScriptTheShopDomain()
        {
            var b = OpenLogin();
            b.Get(Link(b.Html, "qqLogon"));
            Assert.EndsWith("/TrustLogon/QQ/Default.aspx", b.Url);
            string domain = DBHelper.GetDataSet("select Domain from SSF_Config where Id = 1").Rows[0][0].ToString();
            // The page must hold the Domain of SSF_Config row 1 verbatim in HiddenField1.
            Assert.Contains("<input type=\"hidden\" id=\"HiddenField1\" name=\"HiddenField1\" value=\"" + domain + "\" />", b.Html);
            Assert.False(SignedIn(b));
        }

        [Fact]
        public void TenpayLinkWritesTheSharedLoginLinkWithoutSigningIn()
        {
            var b = OpenLogin();
            b.Get(Link(b.Html, "tenpayLogon"));
            Assert.EndsWith("/TrustLogon/TenpayLib/Default.aspx", b.Url);
            // Only the link text is checked, not its target.
            Assert.Contains(">共享登陆</a>", b.Html);
            Assert.False(SignedIn(b));
        }
    }
}
