/*
 * Code-behind for the member "my coupons" page, which redeems points for a coupon when an Id is in
 * the query string and lists the member's coupon records. Page_Load checks the site switch and the
 * login cookie, calls AddCoupon when an Id is given, then GetMessage binds the member's change
 * records to Repeater1. The repeater's templates call GetPic, GetName, GetJf, GetType, GetState,
 * GetDate and GetCn for each row. These helpers look up a coupon-list item, then its coupon.
 * GetHeader, GetBottom, GetUrl and GetTitle render the shared NVelocity header and footer from the
 * configuration in the cf field.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

using NVelocity.App;
using NVelocity;
using DALTELIX.CreateTemplate;
using DALTELIX.WEB;

public partial class Pattern_1_Member_MyCoupon : System.Web.UI.Page
{
    /// <summary>
    /// Site configuration with id 1, loaded when the page is constructed; the header, footer,
    /// navigation and URL helpers read it on every request, postbacks included.
    /// </summary>
    SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // This local cf hides the field, so the closed-site check here only reads this fresh
            // copy.
            SSF_Config cf = new SSF_Config();
            cf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (cf.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            HttpCookie cook = Request.Cookies["login"];
            // Without a login cookie the visitor is sent to the login page, and
            // Response.Redirect(url) ends the response, so nothing below runs for them.
            if (cook == null || cook.ToString() == "")
            {
                Response.Redirect("/Pattern_1/Member/Login.aspx");
            }
            else
            {
                if(Request["Id"]!=null&&Request["Id"].ToString()!="")
                {
                    // Redemption runs before GetMessage, so a successful exchange redirects before
                    // the list is bound.
                    AddCoupon();//兑换优惠券
                }
                GetMessage();
            }

        }
        // The parameterless GetType() here is Object.GetType(), not the two-argument GetType
        // helper declared below; the script is registered on postbacks too.
        ScriptManager.RegisterStartupScript(Page, GetType(), "", CopyrightUpdate.PageASK, false);
    }

    /// <summary>
    /// Exchanges points for one coupon-list item of the coupon given by the Id query value. Each
    /// failure path writes an alert script that goes back one page in history.
    /// </summary>
    private void AddCoupon()
    {
        HttpCookie cook = Request.Cookies["login"];
        string UserId = cook.Values["UserId"].ToString();
        int CouId = Convert.ToInt32(Request["Id"].ToString());

         SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(UserId);
         // Points already spent are kept as a separate running total, so the usable balance is
         // member.JF minus this value.
         long usedJf = Convert.ToInt64(SSF_MemUseJfManager.GetJfsByUserId(UserId));
        List<SSF_JFConpon> jfCoupons = SSF_JFConponManager.GetSSF_JFConponByCouponId(CouId);

        SSF_Coupon cou = SSF_CouponManager.GetSSF_CouponById(CouId);
        if (jfCoupons.Count > 0)
        {
            if (member != null)
            {
                foreach (SSF_JFConpon jf in jfCoupons)
                {

                    // Both the points rule and the coupon must be strictly inside their date
                    // windows. If the rule window is not open, control falls through to the alert
                    // further down; if only the coupon window is closed, the alert just after the
                    // inner blocks is written.
                    if (jf.BegDate.CompareTo(System.DateTime.Now) < 0)
                    {
                        if (jf.EndDate.CompareTo(System.DateTime.Now) > 0)
                        {
                            if (cou.BegDate.CompareTo(System.DateTime.Now) < 0)
                            {
                                if (cou.EndDate.CompareTo(System.DateTime.Now) > 0)
                                {
                                    // The cost is always taken from the first rule. For example,
                                    // JF 500, usedJf 320 and a cost of 150 leave a balance of 180,
                                    // which is at least 150, so the exchange goes ahead.
                                    long needJf = Convert.ToInt64(jfCoupons[0].Jf);
                                    if (member.JF - usedJf >= needJf)
                                    {




                                        // Returns the id of one coupon-list item still free for
                                        // this coupon; 0 means every item has been handed out.
                                        int CouListId = SSF_CouponListManager.GetOneCouponListItemByCouId(CouId);
                                        if (CouListId != 0)
                                        {
                                            SSF_MemberChange ch = new SSF_MemberChange();
                                            ch.MemberId = UserId;
                                            // Change type 1 marks a points exchange; GetType and
                                            // GetDate read the same value back as "1". ChangeId
                                            // holds the coupon-list item id that the row helpers
                                            // later receive.
                                            ch.ChangeType = 1;
                                            ch.ChangeDate = System.DateTime.Now;
                                            ch.ChangeId = CouListId;
                                            if (SSF_MemberChangeManager.AddSSF_MemberChange(ch) != null)
                                            {
                                                SSF_MemUseJf useTable = new SSF_MemUseJf();
                                                useTable.UserId = UserId;
                                                useTable.UseJf = int.Parse(needJf.ToString());
                                                // The spend is recorded only after the change row
                                                // was added, so a failed insert costs the member no
                                                // points.
                                                SSF_MemUseJfManager.AddSSF_MemUseJf(useTable);
                                                SSF_IntegralManager.AddIntegral(UserId, System.Convert.ToInt32(needJf), 1, "积分兑换优惠券（" + cou.CouponName + "）");
                                                // Redirecting to the page without Id stops a browser
                                                // reload from repeating the exchange.
                                                // Response.Redirect(url) also ends the request, so
                                                // the loop does not go on to further rules.
                                                Response.Redirect("MyCoupon.aspx");

                                                
                                            }
                                            else
                                            {
                                                Response.Write("<script>alert('服务器正忙,请稍后再试!');history.back();</script>");
                                            }
                                        }
                                        else
                                        {
                                            Response.Write("<script>alert('对不起！该优惠券数量已经兑换完毕！');history.back();</script>");
                                        }
                                    }
                                    else
                                    {
                                        Response.Write("<script>alert('您的积分不足，不能兑换!');history.back();</script>");
                                    }
                                    continue;
                                }
                            }
                            Response.Write("<script>alert('此优惠券暂不设置兑换!');history.back();</script>");
                            continue;
                        }
                    }
                    Response.Write("<script>alert('此优惠券暂不设置兑换!');history.back();</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('请先登录!');history.back();</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('此优惠券暂不设置兑换!');history.back();</script>");
        }
    }
    /// <summary>
    /// Renders the header template and keeps only the markup after the first container\"&gt;
    /// marker, so the page supplies its own document head.
    /// </summary>
    public string GetHeader()
    {
        List<string> datalist = new List<string>();
        string PageContent = NVelocityEncapsulation.writerThisPage(
                                PublicMethodClass.RHFSHead(out datalist, cf.Model.ToString(), (int)NVelocityTemptype.Head),
                                PublicVelocityContextClass.getHeader(new VelocityContext(), cf)
                );
        // A template without the marker counts as malformed; CheckHeader alerts the user and the
        // header is left empty.
        if (PageContent.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        else
        {
            return PageContent.Substring(PageContent.IndexOf("container\">") + "container\">".Length);
        }
    }
    protected string CheckHeader()
    {
        // Sends the user back to the referring page, or to /Default.aspx when there is none. The
        // URL is JavaScript-encoded because it is placed inside a quoted script string.
        string url = Request.UrlReferrer == null ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href='" + HttpUtility.JavaScriptStringEncode(url) + "';</script>");
        return "";
    }
    public string GetBottom()
    {
        List<string> datalist = new List<string>();
        string PageContent = NVelocityEncapsulation.writerThisPage(PublicMethodClass.RHFSHead(out datalist, cf.Model.ToString(), (int)NVelocityTemptype.Foot), PublicVelocityContextClass.getFooter(new VelocityContext(), cf));
        // The footer's closing form, body and html tags are removed because the page writes its
        // own, and $path is replaced with the template asset path from GetUrl.
        return PageContent.Replace("</div></form>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }
    public string GetDefaltNav()
    {
        // IsHtml 0 means the site is served as dynamic pages; any other value points to the static
        // home page.
        if (cf.IsHtml == 0)
        {
            return "/Default.aspx";
        }
        else
        {
            return "/Default.html";
        }
    }
    public string GetUrl()
    {
        SSF_ModelType model = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        // For example, an MUrl of "/Blue/" gives "/HTMLModel/Blue/".
        return "/HTMLModel" + model.MUrl;
    }
    public string GetTitle()
    {
        return "用户中心 - 我的优惠券" + CopyrightUpdate.copyright;
    }
    protected void GetMessage()
    {
        HttpCookie cook = Request.Cookies["login"];
        string UserId = cook.Values["UserId"].ToString();
        // The as-cast gives null if the manager returns another list type, and the Count check
        // would then throw.
        List<SSF_MemberChange> g = SSF_MemberChangeManager.GetSSF_MemberChangeByUserId(UserId, 1, 4) as List<SSF_MemberChange>;
        if (g.Count > 0)
        {
            Repeater1.DataSource = g;
            Repeater1.DataBind();
        }
        else
        {
            // Binding null clears rows left over from a previous bind, for instance after the last
            // record is deleted.
            Repeater1.DataSource = null;
            Repeater1.DataBind();
            NoMessage.Visible = true;
        }
    }

    protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        // Only the "del" command deletes, using the record id from CommandArgument; the list is
        // re-bound after every command so the repeater shows the current rows.
        if(e.CommandName=="del")
        {
            int id=Convert.ToInt32(e.CommandArgument.ToString());
            SSF_MemberChangeManager.DeleteSSF_MemberChangeById(id);  
        }
        GetMessage();
    }



    /// <summary>
    /// 得到优惠券图片
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetPic(string id)
    {
        // The id is the coupon-list item id from ChangeId. Each call makes two database lookups
        // per row, and a non-numeric or unknown id throws.
        SSF_CouponList cou = SSF_CouponListManager.GetSSF_CouponListById(Int32.Parse(id));
        SSF_Coupon Mycou = SSF_CouponManager.GetSSF_CouponById(cou.CouponId);
        return MakePublicManager.GetBigPicOk(Mycou.CouPic,"75","75",Mycou.CouponName,Mycou.Id.ToString());
    }
    /// <summary>
    /// 得到优惠券名称
    /// </summary>
    /// <param name="Id"></param>
    public string GetName(string Id)
    {
        SSF_CouponList list = SSF_CouponListManager.GetSSF_CouponListById(Int32.Parse(Id));
        SSF_Coupon cou = SSF_CouponManager.GetSSF_CouponById(list.CouponId);
        return cou.CouponName;
    }
    /// <summary>
    /// 得到优惠券要消费积分
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetJf(string id)
    {
        SSF_CouponList list = SSF_CouponListManager.GetSSF_CouponListById(Int32.Parse(id));
        SSF_Coupon cou = SSF_CouponManager.GetSSF_CouponById(list.CouponId);
        List<SSF_JFConpon> jf = SSF_JFConponManager.GetSSF_JFConponByCouponId(cou.Id);
        // With no points rule for the coupon, the cost is shown as "0".
        if (jf.Count > 0)
        {
            return jf[0].Jf.ToString();
        }
        return "0";
    }
    /// <summary>
    /// 得到优惠券兑换方式
    /// </summary>
    /// <param name="type"></param>
    /// <param name="jf"></param>
    /// <returns></returns>
    public string GetType(string type, string jf)
    {
        // Type "1" shows the points amount passed in, type "4" shows a system-gift label, and any
        // other type shows nothing.
        if (type == "1")
        {
            return jf;
        }
        else if (type == "4")
        {
            return "系统赠送";
        }
        return "";
    }
    /// <summary>
    /// 判断优惠券是否使用
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetState(string id)
    {

        SSF_CouponList list = SSF_CouponListManager.GetSSF_CouponListById(Int32.Parse(id));
        SSF_Coupon cou = SSF_CouponManager.GetSSF_CouponById(list.CouponId);
        // Expired when both dates are already past.
        if (cou.BegDate.CompareTo(System.DateTime.Now) < 0)
        {
            if (cou.EndDate.CompareTo(System.DateTime.Now) < 0)
            {
                return "已过期";
            }
        }
        // Inside the window the usage flag decides the text. A coupon whose start date is still in
        // the future, or any unknown IsUse value, is reported as invalid.
        if (cou.BegDate.CompareTo(System.DateTime.Now) < 0)
        {
            if (cou.EndDate.CompareTo(System.DateTime.Now) > 0)
            {
                if (list.IsUse == 0)
                {
                    return "可以使用";
                }
                else if (list.IsUse == 1 && cou.IsRepeatUse == 1)
                {
                    return "已使用，可以重复使用";
                }
                else if (list.IsUse == 1 && cou.IsRepeatUse == 0)
                {
                    return "已使用，不可重复使用";
                }
                else
                {
                    return "无效";
                }
            }
        }
        return "无效";

    }
    /// <summary>
    /// 得到兑换的时间
    /// </summary>
    /// <param name="type"></param>
    /// <param name="date"></param>
    public string GetDate(string type, string date)
    {
        // Prefixes the date with an exchange-time label for type "1" or a gift-time label for type
        // "4"; other types give an empty string.
        if (type == "1")
        {
            return "兑换时间" + date;
        }
        else if (type == "4")
        {
            return "赠送时间" + date;
        }
        return "";
    }
    public string GetCn(string id)
    {
        SSF_CouponList list = new SSF_CouponList();
        list = SSF_CouponListManager.GetSSF_CouponListById(Convert.ToInt32(id));
        // The card number and password are joined with a <br/>, so the repeater must output this
        // value as raw HTML.
        return "优惠卡号:" + list.Account + "<br/>优惠卡密码:" + list.Password;

    }
}
