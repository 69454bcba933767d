/*
 * Code-behind for the member order-list page. On a first request it checks the site-closed flag
 * and the "login" cookie, then binds the user's orders to Repeater1, optionally filtered by the
 * State query value. Public helpers render the NVelocity header and footer templates, the title,
 * the home link and a status label for each order. The site configuration loaded into the cf field
 * when the page is created drives the templates, the home-link extension and the template path. A
 * Delete command from the repeater removes an order and reloads the list in the parent window.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.BLL.Pattern_Member;
using DALTELIX.WEB;


public partial class Pattern_1_Member_DdL :System.Web.UI.Page,System.Web.SessionState.IRequiresSessionState 
{
    #region 属性
    //网站配置信息
    private SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)this.Context.Profile; }
    }
    protected HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e)
    {

        // The checks and data binding run only on the first request, while the startup script
        // below is registered on postbacks too.
        if (!this.Page.IsPostBack)
        {
            //是否关闭网站
            SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (cf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }  
            //先要检查用户是否登录，如果未登录则转入到登录页面
            HttpCookie cookie = Request.Cookies["login"];
            // A missing "login" cookie sends the visitor to the member login page instead of
            // loading orders.
            if (cookie == null || cookie.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                GetMessage();
            }

        }
        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", CopyrightUpdate.PageASK, false);
    }
 
    #region 其他方法
    /// <summary>
    /// 返回头部头部模板
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        List<string> blocks = new List<string>();
        //生成前台代码
        string sr = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Head), PublicVelocityContextClass.getHeader(new NVelocity.VelocityContext(), cf));
        // The header template must contain the marker container">, and only the text after it is
        // returned. For example, "<div id=\"container\"><nav/>" yields "<nav/>".
        if (sr.IndexOf("container\">") == -1)
        {
            // Without the marker, CheckHeader writes an alert script and the header renders as
            // empty.
            return CheckHeader();
        }
        return sr.Substring(sr.IndexOf("container\">") + "container\">".Length);
    }

    protected string CheckHeader()
    {
        // Returns to the referring page, or to /Default.aspx when there is no referrer.
        string backUrl = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();

        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(backUrl) + "';</script>");
        return "";
    }

    /// <summary>
    /// 返回底部模板
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        List<string> blocks = new List<string>();
        //生成前台代码
        string sr = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new NVelocity.VelocityContext(), cf));
        //去除底部模版格式
        return sr.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    public string GetDefaltNav()
    {
        // IsHtml 0 means the dynamic home page is used, and any other value means the static one.
        if (cf.IsHtml == 0)
            return "/Default.aspx";
        return "/Default.html";
    }
    /// <summary>
    /// 返回模板路径
    /// </summary>
    /// <returns></returns>
    public string GetUrl()
    {
        SSF_ModelType mt = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // Builds the template folder from the model type matching cf.Model, e.g. "/HTMLModel"
        // followed by its MUrl.
        return "/HTMLModel" + mt.MUrl;
    }

    //设置标题
    public string GetTitle()
    {
        return "用户中心 - 订单查询" + CopyrightUpdate.copyright;
    }
    #endregion
    #region 自动消息
    /// <summary>
    /// 得到消息
    /// </summary>
    protected void GetMessage()
    {
        HttpCookie cookie = Request.Cookies["login"];
        // Assumes the cookie holds a UserId value, which becomes the key for every order lookup
        // below.
        string id = cookie.Values["UserId"].ToString();
        //显示用户基本信息
        DALTELIX.Models.SSF_Member member = DALTELIX.BLL.SSF_MemberManager.GetSSF_MemberByUserId(id);
        
        //显示消息
        List<SSF_OrderForm> orderList = OrderFormManager.GetOrderFormByUserId(id);
        if (orderList.Count > 0)
        {

            // State "2" binds GetOrderFormStateT, and State "3" binds GetOrderFormStateS. Any
            // other State value sets no new source before DataBind.
            if (Request.QueryString["State"] != null)
            {
                if (Request.QueryString["State"].ToString() == "2")
                {
                    Repeater1.DataSource = OrderFormManager.GetOrderFormStateT(id);
                }
                else
                {
                    if (Request.QueryString["State"].ToString() == "3")
                    {
                        Repeater1.DataSource = OrderFormManager.GetOrderFormStateS(id);
                    }
                }
                
            }
            else
            {
                Repeater1.DataSource = OrderFormManager.GetOrderFormByUserId(id);
            }
            Repeater1.DataBind();
        }       
        else
        {
            // The placeholder is shown only when the user has no orders at all.
            NoMessage.Visible = true;
        }
    }
    #endregion

    //发货状态包含：
    //0：未发货
    //1：已发货
    //2：已退货
    //3：部分发货
    //4：申请退货


    //支付状态包含：
    //0：未付款
    //1：已付款
    //2：已退款
    //3：申请退款

public string  GetOrderFormState(string formId)
    {
        string state = string.Empty;
        // The checks run in order and each match overwrites the previous label, so later checks
        // take precedence. For example, ZFState 1, FHState 1 and EndState 1 first gives "paid and
        // shipped" and ends as "completed".
        SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formId);
        
        #region
        if (orderform.State == 0)
        {
            state = "未处理";
        }
        if (orderform.ZFState == 1 && orderform.FHState == 0)
        {
            state = "已付款待发货";
        }
        if (orderform.ZFState == 0 )
        {
            if ((orderform.FHState == 1) || (orderform.FHState == 3))
            {
                state = "未付款已发货";
            }
        }
        if (orderform.ZFState == 1)
        {
            if ((orderform.FHState == 1) || (orderform.FHState == 3))
            {
                state = "已付款已发货";
            }
        }
        // A return request (FHState 4) takes priority over a refund request (ZFState 3).
        if (orderform.FHState == 4)
        {
            state = "正在申请退货";
        }
        else
        {
            if (orderform.ZFState == 3)
                state = "正在申请退款";
        }
        if (orderform.ZFState == 2)
        {
            state = "已退款";
        }
        if (orderform.FHState == 2)
        {
            state = "已退货";
        }
        if (orderform.EndState == 1)
        {
            state = "已完成";
        }
        if (orderform.EndState == 2)
        {
            state = "已作废";
        }
        #endregion
        return state;
    }


    /// <summary>
    /// repeater命令事件
    /// </summary>
    /// <param name="source"></param>
    /// <param name="e"></param>
    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "Delete")
        {
            // The command argument must parse as a 64-bit order id, and a non-numeric value throws
            // before the delete.
            long id = Convert.ToInt64(e.CommandArgument.ToString());
            try
            {
                SSF_OrderFormManager.DeleteSSF_OrderFormById(id);
                // On success the script alerts and reloads the order list in the parent window.
                Response.Write("<script>alert('删除成功！');window.parent.location='../Shop/DdL.aspx'</script>");
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
