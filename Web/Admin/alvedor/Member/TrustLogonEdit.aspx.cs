/*
 * Lets an admin view and edit one third-party login provider record, picked by the numeric Id in
 * the request. On the first request, Page_Load sends visitors without a referrer away; otherwise
 * InitList loads the record and fills the single panel that matches the Id. Each of the six click
 * handlers reloads the stored record and builds a new record, taking some fields from the stored
 * copy and the rest from its panel's controls. It then saves the record and, on success, puts a
 * status string in a hidden field. Handlers 4 to 6 first write their keys into the application's
 * web.config appSettings.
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
using System.Xml;

public partial class Admin_alvedor_Member_TrustLogonEdit : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        // Click events fire after Page_Load, so refilling the boxes on a postback would replace
        // the admin's edits with stored values before the handler reads them.
        if (!Page.IsPostBack)
        {
            // A request with no Referer header, such as an address typed into the browser, goes to
            // the parent default page instead of the form.
            if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); return; }
            InitList();
        }
    }

    /// <summary>
    /// Convert.ToInt32 turns a missing Id into 0 and throws FormatException on non-numeric text;
    /// any Id outside 1 to 6 matches no branch, so no panel is shown.
    /// </summary>
    public void InitList()
    {
        int id = Convert.ToInt32(Request["Id"]);

        SSF_TrustLogon lo = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);

        //当前登录方式
        PayTypeName.Text = lo.TLName;

        //根据登录方式.写不同操作脚本
        if (id == 1)
        {
            //流程1：taobao连接接口
            lbKai.NavigateUrl = "http://member1.taobao.com/member/new_register.jhtml?from=&ex_info=&ex_sign=";
            //显示面板
            IsUse.SelectedValue = lo.IsUse.ToString();
            // Only the panel for this Id becomes visible. The stored IsUse number, for example 1
            // shown as "1", must equal one of the drop-down's item values to be selected.
            taobao.Visible = true;
            //设置参数显示
            UserId.Text = lo.OnLineId;
            TextBox1.Text = lo.OnLineKey;
        }
        else if (id == 2)
        {
            //流程2：支付宝连接接口
            HyperLink1.NavigateUrl = "https://lab.alipay.com/user/reg/index.htm";
            //显示面板
            DropDownList1.SelectedValue = lo.IsUse.ToString();
            Panel1.Visible = true;
            //设置参数显示
            zhifuNum.Text = lo.UserId;
            TextBox2.Text = lo.OnLineId;
            TextBox3.Text = lo.OnLineKey;
        }
        else if (id == 3)
        {
            //流程3：腾讯连接接口
            HyperLink2.NavigateUrl = "http://connect.qq.com/login?from=http%3A%2F%2Fconnect.qq.com%2Fmanage%2F";
            //显示面板
            DropDownList2.SelectedValue = lo.IsUse.ToString();
            Panel2.Visible = true;
            //设置参数显示
            TextBox5.Text = lo.OnLineId;
            TextBox7.Text = lo.OnLineKey;
        }
        else if (id == 4)
        {
            //流程4：人人连接接口
            HyperLink3.NavigateUrl = "http://dev.renren.com/website";
            //显示面板
            DropDownList3.SelectedValue = lo.IsUse.ToString();
            Panel3.Visible = true;
            //设置参数显示
            TextBox4.Text= lo.OnLineId;
            TextBox6.Text = lo.OnLineKey;
            // This provider shows three stored values (id, key and secret), while Ids 5 and 6 show
            // only key and secret.
            TextBox8.Text = lo.OnLineSecret;
        }
        else if (id == 5)
        {
            //流程5：sina连接接口
            HyperLink4.NavigateUrl = "http://open.weibo.com/";
            //显示面板
            DropDownList4.SelectedValue = lo.IsUse.ToString();
            Panel4.Visible = true;
            //设置参数显示
            TextBox10.Text = lo.OnLineKey;
            TextBox11.Text = lo.OnLineSecret;
        }
        else if (id == 6)
        {
            //流程6：百度连接接口
            HyperLink5.NavigateUrl = "http://dev.baidu.com/connect/";
            //显示面板
            DropDownList5.SelectedValue = lo.IsUse.ToString();
            Panel5.Visible = true;
            //设置参数显示
            TextBox9.Text = lo.OnLineKey;
            TextBox12.Text = lo.OnLineSecret;
        }
    }

    /// <summary>
    /// The Id comes from the request again because the postback keeps the page's query string. The
    /// stored record supplies Id, TLName, UserId and OnLineSecret, and the form supplies OnLineId,
    /// OnLineKey and IsUse.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        //流程1：修改taobao连接信息
        int id = Convert.ToInt32(Request["Id"]);
        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        lo.UserId = pe.UserId;
        lo.OnLineId =  UserId.Text;
        lo.OnLineSecret = pe.OnLineSecret;
        lo.OnLineKey = TextBox1.Text;
        lo.IsUse = Convert.ToInt32(IsUse.SelectedValue);
        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            // The value is an image path and a page name joined by a comma; if the save returns
            // false the hidden field is left unchanged.
            hfMessage.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }


    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        //流程2：修改alipay连接信息
        int id = Convert.ToInt32(Request["Id"]);
        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        // Unlike the other handlers, this one takes UserId from the form rather than from the
        // stored record.
        lo.UserId = zhifuNum.Text;
        lo.OnLineId = TextBox2.Text;
        lo.OnLineSecret = pe.OnLineSecret;
        lo.OnLineKey = TextBox3.Text;
        lo.IsUse = Convert.ToInt32(DropDownList1.SelectedValue);
        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            me1.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }

   
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        //流程3：修改tencent连接信息
        int id = Convert.ToInt32(Request["Id"]);
        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        lo.UserId = pe.UserId;
        lo.OnLineId = TextBox5.Text;
        lo.OnLineSecret = pe.OnLineSecret;
        lo.OnLineKey = TextBox7.Text;
        lo.IsUse = Convert.ToInt32(DropDownList2.SelectedValue);
        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            me2.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }


    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        //流程4：修改renren连接信息
        int id = Convert.ToInt32(Request["Id"]);

        // Config record 1 supplies the site domain used below to build the callback address.
        SSF_Config bi = SSF_ConfigManager.GetSSF_ConfigById(1);

        XmlDocument m_Doc = new XmlDocument();               // xml 文档对象  
        // web.config is read from the application's physical root folder.
        string m_Path = HttpContext.Current.Request.PhysicalApplicationPath + "\\web.config";   // Xml url string
        string xPath1 = @"/configuration/appSettings/add[@key='ApiKey']";
        string xPath2 = @"/configuration/appSettings/add[@key='SecretKey']";
        string xPath3 = @"/configuration/appSettings/add[@key='CallBack']";

        m_Doc.Load(m_Path);    //装载web.Config文件。完整路径

        // SelectSingleNode returns null when no add element has that key, and the attribute access
        // below then throws NullReferenceException. In that case neither the file nor the database
        // record is changed.
        XmlNode node1 = m_Doc.SelectSingleNode(xPath1.Replace("ApiKey", "ApiKey"));
        XmlNode node2 = m_Doc.SelectSingleNode(xPath2.Replace("SecretKey", "SecretKey"));
        XmlNode node3 = m_Doc.SelectSingleNode(xPath3.Replace("CallBack", "CallBack"));
        node1.Attributes["value"].InnerText = TextBox6.Text;
        node2.Attributes["value"].InnerText = TextBox8.Text;
        node3.Attributes["value"].InnerText = "http://" + bi.Domain + "/TrustLogon/Ren/Default.aspx";

        // The file is written before the database update, so a failed ModifySSF_TrustLogon still
        // leaves the new keys in web.config. ASP.NET also restarts the application when web.config
        // changes.
        m_Doc.Save(m_Path);

        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        lo.UserId = pe.UserId;
        lo.OnLineId = TextBox4.Text;
        // The same two text boxes feed both web.config and the record, so the key and secret stay
        // equal in both places.
        lo.OnLineSecret = TextBox8.Text;
        lo.OnLineKey = TextBox6.Text;
        lo.IsUse = Convert.ToInt32(DropDownList3.SelectedValue);
        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            me3.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }


    protected void ImageButton5_Click(object sender, ImageClickEventArgs e)
    {
        //流程5：修改sina连接信息
        int id = Convert.ToInt32(Request["Id"]);

        // This follows the same load, change, save sequence as the previous handler, but only for
        // the app_key and app_secret entries; it writes no callback entry.
        XmlDocument m_Doc = new XmlDocument();               // xml 文档对象  
        string m_Path = HttpContext.Current.Request.PhysicalApplicationPath + "\\web.config";   // Xml url string
        string xPath1 = @"/configuration/appSettings/add[@key='app_key']";
        string xPath2 = @"/configuration/appSettings/add[@key='app_secret']";

        m_Doc.Load(m_Path);   //装载web.Config文件。完整路径

        XmlNode node1 = m_Doc.SelectSingleNode(xPath1.Replace("app_key", "app_key"));
        XmlNode node2 = m_Doc.SelectSingleNode(xPath2.Replace("app_secret", "app_secret"));
        // A missing app_key or app_secret entry makes node1 or node2 null and throws here, before
        // anything is saved.
        node1.Attributes["value"].InnerText = TextBox10.Text;
        node2.Attributes["value"].InnerText = TextBox11.Text;

        m_Doc.Save(m_Path);

        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        lo.UserId = pe.UserId;
        // The key and secret stored in the record are taken from the same boxes just written to
        // web.config.
        lo.OnLineSecret = TextBox11.Text;
        lo.OnLineKey = TextBox10.Text;
        lo.IsUse = Convert.ToInt32(DropDownList4.SelectedValue);

        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            me4.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }


    protected void ImageButton6_Click(object sender, ImageClickEventArgs e)
    {
        //流程6：修改百度连接信息
        int id = Convert.ToInt32(Request["Id"]);

        // This handles the api_key1 and secret_key1 entries, with the same file-first,
        // database-second order as the two handlers above.
        XmlDocument m_Doc = new XmlDocument();               // xml 文档对象  
        string m_Path = HttpContext.Current.Request.PhysicalApplicationPath + "\\web.config";   // Xml url string
        string xPath1 = @"/configuration/appSettings/add[@key='api_key1']";
        string xPath2 = @"/configuration/appSettings/add[@key='secret_key1']";

        m_Doc.Load(m_Path);   //装载web.Config文件。完整路径

        XmlNode node1 = m_Doc.SelectSingleNode(xPath1.Replace("api_key1", "api_key1"));
        XmlNode node2 = m_Doc.SelectSingleNode(xPath2.Replace("secret_key1", "secret_key1"));
        // As above, a missing api_key1 or secret_key1 entry throws here, and neither the file nor
        // the record is updated.
        node1.Attributes["value"].InnerText = TextBox9.Text;
        node2.Attributes["value"].InnerText = TextBox12.Text;

        m_Doc.Save(m_Path);

        SSF_TrustLogon pe = SSF_TrustLogonManager.GetSSF_TrustLogonById(id);
        //重新构造TrustLogon对象
        SSF_TrustLogon lo = new SSF_TrustLogon();
        lo.Id = pe.Id;
        lo.TLName = pe.TLName;
        lo.UserId = pe.UserId;
        // The record's secret and key come from the same boxes written to web.config, keeping both
        // places in step.
        lo.OnLineSecret = TextBox12.Text;
        lo.OnLineKey = TextBox9.Text;
        lo.IsUse = Convert.ToInt32(DropDownList5.SelectedValue);

        //修改配置表
        bool result = SSF_TrustLogonManager.ModifySSF_TrustLogon(lo);
        if (result)
        {
            // This hidden field receives the same success string as the other handlers, only on a
            // true result.
            me5.Value = "images/success.gif,TrustLogonSet.aspx";
        }
    }

}
