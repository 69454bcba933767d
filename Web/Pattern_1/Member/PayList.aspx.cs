/*
 * Shows a logged-in member's online payment records in the user center. On the first request it
 * sends visitors to a closed-site page or the login page when needed, then binds the member's
 * payment rows to a repeater. Header and footer HTML come from NVelocity templates chosen by the
 * site config's Model, trimmed so this page's own markup can wrap them. For each unpaid row, the
 * item-bound handler builds a link to the gateway page that matches the row's pay type.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;
using DALTELIX.WEB;
using DALTELIX.CreateTemplate;
using NVelocity;
using NVelocity.App;
using NVelocity.Runtime;

public class Pattern_1_Member_PayList : Page, System.Web.SessionState.IRequiresSessionState
{
    protected Pattern_1_Member_UserCenterLeftNav UserCenterLeftNav2;
    protected Repeater Repeater1;
    protected Label NoMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Site config with id 1, loaded when the page instance is created and used by the header,
    /// footer, home-link and path methods.
    /// </summary>
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);

    protected void Page_Load(object sender, EventArgs e)
    {
        // The closed-site check, the login check and the data binding run only on the initial
        // request, not on postbacks.
        if (!Page.IsPostBack)
        {
            SSF_Config SSF_Config_List = new SSF_Config();
            SSF_Config_List = SSF_ConfigManager.GetSSF_ConfigById(1);
            // Only IsClose equal to 1 counts as closed; any other value lets the page load.
            if (SSF_Config_List.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
                //当网站关闭时跳转此页面
            }

            HttpCookie MyCookie = Request.Cookies["login"];
            // Without a login cookie the user goes to the member login page; otherwise the payment
            // rows are bound.
            if (MyCookie == null || MyCookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                GetMessage();//绑定数据
            }

        }

        // Runs on every request, postbacks included, with an empty script key.
        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);

    }

    /// <summary>
    /// 解析头部模板
    /// </summary>
    /// <returns>返回头部Html</returns>
    public string GetHeader()
    {
        List<string> list = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new VelocityContext(), cf));

        // A rendered header without the container marker is rejected through CheckHeader, which
        // returns an empty string. Otherwise only the text after the first marker is kept; for
        // example, a header rendered as <div class="container"><h1> yields <h1>.
        if (str.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        return str.Substring(str.IndexOf("container\">") + "container\">".Length);
    }

    /// <summary>
    /// 检查头部模板格式
    /// </summary>
    /// <returns>显示错误并返回</returns>
    protected string CheckHeader()
    {
        // Falls back to /Default.aspx when there is no referrer, and JavaScript-encodes the URL
        // before it goes into the script string.
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('" + HttpUtility.JavaScriptStringEncode(url) + "');</script>");
        return "";
    }

    /// <summary>
    /// 解析底部模板
    /// </summary>
    /// <returns>返回底部Html</returns>
    public string GetBottom()
    {
        List<string> list = new List<string>();
        string str = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out list, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // Removes every closing div/form, body and html tag so the page can close them itself, and
        // replaces $path with the template folder; for example, an MUrl of /blue/ gives
        // /HTMLModel/blue/.
        return str.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// 获取首页Url
    /// </summary>
    /// <returns>返回首页Url</returns>
    public string GetDefaltNav()
    {
        // IsHtml 0 links to the dynamic home page; any other value links to the static one.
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
    /// 获取parh
    /// </summary>
    /// <returns>返回Path</returns>
    public string GetUrl()
    {
        SSF_ModelType sm = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/HTMLModel" + sm.MUrl;
    }

    /// <summary>
    /// 获取页头Title
    /// </summary>
    /// <returns>返回页头Title</returns>
    public string GetTitle()
    {
        return "用户中心 - 支付记录" + CopyrightUpdate.copyright;
    }

    /// <summary>
    /// 绑定数据
    /// </summary>
    protected void GetMessage()
    {
        HttpCookie MyCookie = Request.Cookies["login"];
        string uid = MyCookie.Values["UserId"].ToString();
        SSF_Member SSF_Member_List = SSF_MemberManager.GetSSF_MemberByUserId(uid);  
        // When the member has no payment rows, the repeater is left unbound and the NoMessage
        // label is shown instead.
        if (SSF_PayOnlineManager.GetAllSSF_PayOnlineByUserId(0, uid).DataSourceCount > 0)
        {
            Repeater1.DataSource = SSF_PayOnlineManager.GetAllSSF_PayOnlineByUserId(0, uid);
            Repeater1.DataBind();
        }
        else
        {
            NoMessage.Visible = true;
        }
    }




    /// <summary>
    /// 支付方式
    /// </summary>
    /// <param name="paytype"></param>
    /// <returns></returns>
    public string GetPayType(string paytype)
    {
        // An empty code or an id with no matching pay type returns an empty string; a non-numeric
        // code makes Convert.ToInt32 throw.
        if (paytype != "")
        {
            if (SSF_PayTypeManager.GetSSF_PayTypeById(Convert.ToInt32(paytype)) != null)
            {
                return SSF_PayTypeManager.GetSSF_PayTypeById(Convert.ToInt32(paytype)).PayTypeName;
            }
            else
            {
                return "";
            }
        }
        else
        {
            return "";
        }
    }

    public string GetPayOk(string payok)
    {
        // Only "0" means unpaid; any other value, including an empty string, shows as paid.
        if (payok == "0")
        {
            return "未支付成功";
        }
        else
        {
            return "支付成功";
        }
    }

    protected void Repeater1_ItemDataBound1(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items are skipped because they do not hold the row
        // controls.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            //声明控件
            HyperLink HyperLink1 = (HyperLink)e.Item.FindControl("HyperLink1");
            HiddenField price = (HiddenField)e.Item.FindControl("HiddenField1");
            HiddenField orderid = (HiddenField)e.Item.FindControl("HiddenField2");
            HiddenField paytype = (HiddenField)e.Item.FindControl("HiddenField3");
            HiddenField payok = (HiddenField)e.Item.FindControl("HiddenField4");
            
            
            
            // The hidden fields in each row carry that row's price, order id, pay type code and
            // paid flag as strings.
            string p_type = paytype.Value;
            string p_price = price.Value;
            string p_orderid = orderid.Value;
            string p_ifpayok = payok.Value;

            if (p_ifpayok == "0")
            {

                // Pay type codes 1 to 4 each choose a gateway page with its own parameter names;
                // any other code leaves the link URL unset while the link stays visible.
                if (p_type == "1") //支付宝
                {
                    // The configured Alipay interface kind picks the subfolder; a value outside 1
                    // to 4 leaves it empty. For example, 2 gives
                    // /PayOnline/Alipay/Direct/alipayto.aspx?Price=…&out_trade_no=….
                    int p_type_id = SSF_PayTypeManager.GetIfType(1);
                    string type = "";
                    if (p_type_id == 1)
                    {
                        type = "Escow/";
                    }
                    else if (p_type_id == 2)
                    {
                        type = "Direct/";
                    }
                    else if (p_type_id == 3)
                    {
                        type = "Dualfun/";
                    }
                    else if (p_type_id == 4)
                    {
                        type = "Gateway/";
                    }
                    HyperLink1.NavigateUrl = "/PayOnline/Alipay/" + type + "alipayto.aspx?Price=" + p_price + "&out_trade_no=" + p_orderid;
                }
                else if (p_type == "2")//系统银行
                {
                    HyperLink1.NavigateUrl = "/PayOnline/ChinaBank/Send.aspx?v_amount=" + p_price + "&v_oid=" + p_orderid;
                }
                else if (p_type == "3")
                {
                    HyperLink1.NavigateUrl = "/PayOnline/99Bill/Send.aspx?orderAmount=" + p_price + "&OrderId=" + p_orderid;
                }
                else if (p_type == "4")
                {
                    HyperLink1.NavigateUrl = "/PayOnline/tenpayApp/Default.aspx?orderAmount=" + p_price + "&orderForm=" + p_orderid;
                }
            }
            else
            {
                HyperLink1.Visible = false;
            }
        }
    }
}
