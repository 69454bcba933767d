/*
 * Forwards a parcel-tracking lookup to the kuaidi100 API, using the key from config record 1 and
 * the request's com and nu values, then returns the reply unchanged as plain text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Net;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class kuaidi100 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        SSF_Config SSF_ConfigModel = SSF_ConfigManager.GetSSF_ConfigById(1);
        string sKey = SSF_ConfigModel.KdKey;

        string TheCom = Request["com"];
        string TheNu = Request["nu"];
        // Only com and nu are URL-encoded; a missing one encodes to null and adds nothing.
        string GenerateUrl = "http://api.kuaidi100.com/api?id=" + sKey + "&com=" + HttpUtility.UrlEncode(TheCom) + "&nu=" + HttpUtility.UrlEncode(TheNu) + "&show=0&muti=1&order=asc";

        WebRequest request1 = WebRequest.Create(GenerateUrl);
        //发出Web请求
        WebResponse response1 = request1.GetResponse();
        //获取Web请求返回来的信息
        Stream s = response1.GetResponseStream();
        Encoding encode = Encoding.GetEncoding("UTF-8");
        StreamReader sReader = new StreamReader(s, encode);
        // Reads the whole body before closing the response, since closing releases the stream.
        string content = sReader.ReadToEnd();
        response1.Close();
        // Plain text plus nosniff keeps browsers from rendering the relayed reply as HTML.
        Response.ContentType = "text/plain";
        Response.AddHeader("X-Content-Type-Options", "nosniff");
        Response.Write(content);
    }
}
