using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using DALTELIX.DAL;

namespace Shop.Tests
{
    /// <summary>
    /// The helpers the test classes share (<c>using static Shop.Tests.Pages;</c>): browsers as the back office and a
    /// member use them, posting forms back, reading pages and the database.
    /// </summary>
    static class Pages
    {
        // A 1x1 GIF.
        public static readonly byte[] Gif = Convert.FromBase64String("R0lGODlhAQABAIAAAP///wAAACH5BAEAAAAALAAAAAABAAEAAAICRAEAOw==");

        /// <summary>A browser as the given administrator behind the licence check (the Admin cookie as the login sets it, a Referer).</summary>
        public static Browser Admin(string adminId = "admin")
        {
            var b = new Browser { Referer = Browser.Site + "/Admin/Default.aspx" };
            return b.SetCookie("Admin", "AdminId=" + adminId);
        }

        /// <summary>A browser signed in as the member (the cookies Login.aspx sets: Login and its LoginSign).</summary>
        public static Browser Member(string userId)
        {
            return new Browser().SetCookie("Login", "UserId=" + userId).SetCookie("LoginSign", DALTELIX.WEB.CookieSign.Sign(userId));
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Posts the form back through an image button (a browser sends its click point).</summary>
        public static string Click(Browser b, string imageButton, params string[] nameValues)
        {
            return b.PostBack(null, nameValues.Concat(new[] { imageButton + ".x", "3", imageButton + ".y", "4" }).ToArray());
        }

        /// <summary>Posts the form back through a link button (__doPostBack sets __EVENTTARGET).</summary>
        public static string Link(Browser b, string target, params string[] nameValues)
        {
            return b.PostBack(null, nameValues.Concat(new[] { "__EVENTTARGET", target }).ToArray());
        }

        /// <summary>Posts the current page's form as multipart/form-data with one file, as a browser sends an upload.</summary>
        public static string Upload(Browser b, string fileField, string fileName, byte[] content, params string[] nameValues)
        {
            var fields = Browser.FormFields(b.Html);
            for (int i = 0; i < nameValues.Length; i += 2) fields[nameValues[i]] = nameValues[i + 1];
            string boundary = "----upload" + Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> write = s => { var bytes = Encoding.UTF8.GetBytes(s); body.Write(bytes, 0, bytes.Length); };
            foreach (var f in fields)
                write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"\r\n\r\n" + f.Value + "\r\n");
            write("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(content, 0, content.Length);
            write("\r\n--" + boundary + "--\r\n");
            var request = (HttpWebRequest)WebRequest.Create(b.Url);
            request.Method = "POST";
            request.CookieContainer = b.Cookies;
            request.Referer = b.Referer;
            request.ContentType = "multipart/form-data; boundary=" + boundary;
            using (var s = request.GetRequestStream()) body.WriteTo(s);
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                b.Status = (int)response.StatusCode;
                b.Html = reader.ReadToEnd();
            }
            return b.Html;
        }

        /// <summary>The value of a hidden field as the page writes it (not decoded).</summary>
        public static string Hidden(string html, string id)
        {
            return Regex.Match(html, "id=\"" + id + "\" name=\"" + id + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        /// <summary>The link the list gives for the row that shows the given text.</summary>
        public static string LinkInRow(string html, string text, string page)
        {
            return Regex.Match(html, Regex.Escape(text) + ".*?'(" + page + "[^']*)'", RegexOptions.Singleline).Groups[1].Value;
        }

        public static DataRow Row(string sql, params SqlParameter[] values)
        {
            DataTable t = DBHelper.GetDataSet(sql, values);
            return t.Rows.Count == 0 ? null : t.Rows[0];
        }

        public static object Scalar(string sql, params SqlParameter[] values)
        {
            DataTable t = DBHelper.GetDataSet(sql, values);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        public static void Execute(string sql, params object[] nameValues)
        {
            DBHelper.ExecuteCommand(sql, Parameters(nameValues));
        }

        /// <summary>SQL parameters from name, value pairs.</summary>
        public static SqlParameter[] Parameters(object[] nameValues)
        {
            var values = new List<SqlParameter>();
            for (int i = 0; i < nameValues.Length; i += 2) values.Add(new SqlParameter((string)nameValues[i], nameValues[i + 1]));
            return values.ToArray();
        }
    }
}
