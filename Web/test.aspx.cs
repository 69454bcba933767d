/*
 * Web Forms page that, on first load only, shows Label1 the value after the equals sign in a fixed
 * URL.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class test : System.Web.UI.Page
{
    protected Label Label1;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string url = "/Pattern_1/Class/Class.aspx?ClassId=3134";
            // IndexOf finds the first '=', so "3134" is shown; without an '=' it returns -1 and
            // the whole URL would show.
            Label1.Text = url.Substring(url.IndexOf("=") + 1);
        }
    }

    public test()
    {
    }
}
