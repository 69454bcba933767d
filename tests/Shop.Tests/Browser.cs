/*
 * Lets tests act as a browser against the site. Every request goes through Send, which reuses one
 * cookie container and overwrites Status, Url and Html with the latest response. PostBack needs a
 * prior Get or post, because it reads the first form from Html and resolves the form's action
 * against Url. It builds the body from FormFields, then lets the given pairs override those
 * fields. Error responses are read like successes, so tests can assert on Status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Shop.Tests
{
    /// <summary>
    /// Drives the site over HTTP as a browser does: keeps cookies, GETs pages and posts their forms back.
    /// </summary>
    public class Browser
    {
        public static readonly string Site = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SHOP_PORT") ?? "8088");
        public readonly CookieContainer Cookies = new CookieContainer();
        public string Referer;
        public string Html;
        public string Url;
        public int Status;

        public Browser SetCookie(string name, string value)
        {
            Cookies.Add(new Cookie(name, value, "/", "127.0.0.1"));
            return this;
        }

        public string Get(string path)
        {
            return Send("GET", path, null, null);
        }

        /// <summary>Posts the page's form back: its fields as a browser sends them, changed by the given ones.</summary>
        public string PostBack(string button, params string[] nameValues)
        {
            var fields = FormFields(Html);
            // FormFields never includes buttons, so the clicked button is added here with a
            // non-empty value.
            if (button != null) fields[button] = "x";
            // Pairs are read as name, value; later pairs overwrite earlier ones and form fields,
            // and an odd count throws on the last name.
            for (int i = 0; i < nameValues.Length; i += 2) fields[nameValues[i]] = nameValues[i + 1];
            var body = new StringBuilder();
            foreach (var f in fields)
                body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(f.Key)).Append('=').Append(HttpUtility.UrlEncode(f.Value));
            // This takes the double-quoted action of the first form tag, or an empty string if
            // there is none.
            var action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"", RegexOptions.IgnoreCase).Groups[1].Value;
            // The action is HTML-decoded, so &amp; in a query becomes &, and then resolved against
            // the current Url; an empty action posts back to the current page.
            var target = new Uri(new Uri(Url), HttpUtility.HtmlDecode(action == "" ? Url : action)).PathAndQuery;
            return Send("POST", target, body.ToString(), "application/x-www-form-urlencoded");
        }

        public string Post(string path, string body, string contentType = "application/x-www-form-urlencoded")
        {
            return Send("POST", path, body, contentType);
        }

        string Send(string method, string path, string body, string contentType)
        {
            // Absolute URLs are used as they are; paths are appended to Site.
            var request = (HttpWebRequest)WebRequest.Create(path.StartsWith("http") ? path : Site + path);
            request.Method = method;
            request.CookieContainer = Cookies;
            // Redirects are followed, so Url ends up as the final address, for example the page
            // shown after a post.
            request.AllowAutoRedirect = true;
            // The timeout is 120000 ms, which is two minutes.
            request.Timeout = 120000;
            if (Referer != null) request.Referer = Referer;
            if (body != null)
            {
                request.ContentType = contentType;
                var bytes = Encoding.UTF8.GetBytes(body);
                using (var s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            // Non-success statuses raise WebException; its response is used so that Status and
            // Html describe the error page, while failures with no response still throw.
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                Status = (int)response.StatusCode;
                Url = response.ResponseUri.ToString();
                Html = reader.ReadToEnd();
            }
            return Html;
        }

        /// <summary>The fields of the first form as a browser would send them (no submit buttons).</summary>
        public static Dictionary<string, string> FormFields(string html)
        {
            var fields = new Dictionary<string, string>();
            // The pattern allows > inside quoted attribute values, so a value such as "a>b" does
            // not end the tag early.
            foreach (Match m in Regex.Matches(html, "<input(?:[^>\"']|\"[^\"]*\"|'[^']*')*>", RegexOptions.IgnoreCase))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = Attr(tag, "type").ToLowerInvariant();
                if (name == "" || type == "submit" || type == "image" || type == "button" || type == "file") continue;
                // Unchecked boxes and radios are not sent; among checked radios sharing a name,
                // the last one wins.
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(tag, "\\schecked", RegexOptions.IgnoreCase)) continue;
                // A checkbox with no value sends "on".
                fields[name] = HttpUtility.HtmlDecode(Attr(tag, "value") == "" && type == "checkbox" ? "on" : Attr(tag, "value"));
            }
            // The match is lazy, so each textarea ends at its first closing tag.
            foreach (Match m in Regex.Matches(html, "<textarea([^>]*)>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                if (Attr(m.Groups[1].Value, "name") != "") fields[Attr(m.Groups[1].Value, "name")] = HttpUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "^\r?\n", ""));  // a browser drops the newline after <textarea>
            foreach (Match m in Regex.Matches(html, "<select([^>]*)>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                // By default the first option's value is used; a selected option replaces it and
                // stops the scan. For options a, b (selected), c, the result is b. A select with
                // no options is left out.
                string value = null;
                foreach (Match o in Regex.Matches(m.Groups[2].Value, "<option([^>]*)>", RegexOptions.IgnoreCase))
                {
                    bool selected = Regex.IsMatch(o.Groups[1].Value, "\\sselected", RegexOptions.IgnoreCase);
                    if (value == null || selected) value = HttpUtility.HtmlDecode(Attr(o.Groups[1].Value, "value"));
                    if (selected) break;
                }
                if (Attr(m.Groups[1].Value, "name") != "" && value != null) fields[Attr(m.Groups[1].Value, "name")] = value;
            }
            return fields;
        }

        static string Attr(string tag, string name)
        {
            // Only double- or single-quoted values are found, and unquoted ones give an empty
            // string; the leading \s keeps "name" from matching inside "data-name".
            var m = Regex.Match(tag, "\\s" + name + "\\s*=\\s*(\"([^\"]*)\"|'([^']*)')", RegexOptions.IgnoreCase);
            // Group 2 holds a double-quoted value and group 3 a single-quoted one.
            return m.Success ? (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) : "";
        }
    }
}
