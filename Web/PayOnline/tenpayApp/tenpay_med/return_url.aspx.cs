/*
 * Handles the browser return from a Tenpay payment. It loads the merchant key from the pay type
 * record, checks the signed parameters, and settles the payment when retcode is "0". When mch_vno
 * matches an order form, the order and its online-payment record are marked paid and send grants
 * any matching activity coupon or gift. Otherwise only the online-payment record is settled, and
 * the paid amount is added to the member's MyCount balance. That balance path runs under the
 * shared static PayLock, and every path ends by writing a message to the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Timers;
using System.Security.Cryptography;
using System.Web.Caching;
using DALTELIX.BLL;
using DALTELIX.Models;
using tenpaymed;

public partial class PayOnline_tenpayApp_tenpay_med_return_url : System.Web.UI.Page
{
    const string PayTypeName = "财付通在线支付";	
    /// <summary>
    /// Because it is static, one lock object serves every request handled by this application
    /// process; it does not coordinate separate processes or servers.
    /// </summary>
    private static readonly object PayLock = new object();
    #region Web 窗体设计器生成的代码
    override protected void OnInit(EventArgs e)
    {
        //
        // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
        //
        InitializeComponent();
        base.OnInit(e);
    }
	
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {    
        this.Load += new System.EventHandler(this.Page_Load);
    }
    #endregion
    /// <summary>
    /// 支付返回处理
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        #region 支付验证

        // 创建PayResponseHandler实例
        SSF_PayType p = new SSF_PayType();
        // The pay type is found by PayTypeName, and its OnLineKey is the secret that isTenpaySign
        // checks the signature against.
        p = DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeByName(PayTypeName);
        string key = p.OnLineKey;
        MediPayResponse resHandler = new MediPayResponse(Context);
        resHandler.setKey(key);
        // Config record 1 supplies the Domain that the success script redirects to.
        SSF_Config m = SSF_ConfigManager.GetSSF_ConfigById(1);
		
        //若提交过来的数据签名正确则进行业务逻辑处理
        if(resHandler.isTenpaySign()) 
        {
            //返回参数值
            string retcode	= resHandler.getParameter("retcode");
            string status	= resHandler.getParameter("status");

            //商户系统的订单号
            string mer_id = resHandler.getParameter("mch_vno");

            // total_fee arrives in cents and is divided by 100, so "1250" becomes 12.50.
            decimal price = Convert.ToDecimal(resHandler.getParameter("total_fee"))/100;
            //主动提示模式
            if ("0".Equals(retcode))
            {
                #region 业务逻辑代码

                //通过订单号查询订单信息
                SSF_OrderForm orderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(mer_id);
                // Both records are keyed by the same merchant order number; payOnline may be null
                // here, which UpdatePayOnline tolerates.
                SSF_PayOnline payOnline = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(mer_id);
                if (orderForm != null && orderForm.Id != 0)
                {
                    //更改订单状态
                    bool alreadyPaid = orderForm.ZFState == 1;
                    // alreadyPaid is read before these assignments overwrite ZFState. The changes
                    // are saved only by ModifySSF_OrderForm below, and only when the order was
                    // unpaid and the paid amount covers orderForm.Price: 12.50 paid against 12.50
                    // passes, 12.49 does not.
                    orderForm.ZFState = 1;
                    orderForm.State = 1;

                    //更改在线支付记录状态
                    if (!alreadyPaid && price >= orderForm.Price && SSF_OrderFormManager.ModifySSF_OrderForm(orderForm))
                    {
                        UpdatePayOnline(payOnline, price);
                        // The activity lookup uses the order's listed price, not the amount
                        // actually paid.
                        send(orderForm.Price);
                    }
                }
                else
                {
                    lock (PayLock)
                    {
                        // The record is read again inside the lock, so a second request for the
                        // same order sees PayOk already set to 1 by the first and does not add
                        // price to MyCount twice.
                        payOnline = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(mer_id);
                        if (payOnline != null && payOnline.PayOk != 1)
                        {
                            UpdatePayOnline(payOnline, price);
                            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(payOnline.UserId);
                            if (member != null)
                            {
                                member.MyCount += price;
                                SSF_MemberManager.ModifySSF_Member(member);
                            }
                        }
                    }
                }
                // This is written for every "0" retcode, including when the order was already paid
                // or no record was changed.
                Response.Write("<script>alert('支付成功!订单号："+mer_id+" 金额："+price+"');location.href='http://"+m.Domain+"';</script>");
                #endregion
            }
            else
            {
                Response.Write("支付失败");
            }
        }
        else
        {
            Response.Write("认证签名失败");
        }

        #endregion
    }
    //改变在线支付状态
    private void UpdatePayOnline(SSF_PayOnline payonline,decimal price)
    {
        // Null is ignored, so callers can pass a lookup result without checking it first.
        if (payonline != null) {
            payonline.PayOk = 1;
            payonline.PayPrice = price;
            payonline.AddDate = DateTime.Now;
            SSF_PayOnlineManager.ModifySSF_PayOnline(payonline);
        }
    }
    /// <summary>
    /// 获取当前用户 cookies["Login"]是指登录验证的Cookie cookies["NoLogin"]是指未登录的
    /// </summary>
    /// <returns></returns>
    private string GetUser()
    {
        HttpCookie mycookies = Request.Cookies["Login"];
        // With neither cookie present, a new 32-character hex GUID is issued as the NoLogin cookie
        // and returned; a Login cookie takes precedence over NoLogin.
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {
            string noLoginId = Guid.NewGuid().ToString("N");
            HttpCookie cookies = new HttpCookie("NoLogin");
            cookies.Values.Add("NoLoginId", noLoginId);
            Response.AppendCookie(cookies);
            return noLoginId;
        }
        else if (Request.Cookies["Login"] != null)
        {
            return Request.Cookies["Login"].Values[0].ToString();//登录的情况就 取得用户账户
        }
        else
        {
            return Request.Cookies["NoLogin"].Values[0].ToString();//没登录就取得 记录的CooKies值
        }
    }
    //发送赠品等
    private void send(decimal price)
    {
        // The activity is chosen by price; when nothing matches, nothing is granted.
        SSF_Activity act = SSF_ActivityManager.GetSSF_ActivityByPrice(price);
        if (act != null)
        {
            if (Request.Cookies["Login"] != null)
            {
                // Both grant branches require the Login cookie, so GetUser returns that cookie's
                // first value here and never creates a NoLogin ID.
                if (act.ActivityRule == 1)
                {
                    SSF_CouponList models = new SSF_CouponList();
                    // For rule 1, Condition holds the coupon definition id; for rule 4, it holds
                    // the gift id.
                    models.CouponId = Convert.ToInt32(act.Condition);
                    models.IsUse = 1;
                    models.IsOut = 1;
                    models.OutMode = 1;
                    // The coupon is issued already marked as used and given out, with its account
                    // from RandCode(8) and its password from RandCode(6).
                    models.Account = SSF_CouponListManager.RandCode(8);
                    models.Password = SSF_CouponListManager.RandCode(6);
                    SSF_CouponList cps = SSF_CouponListManager.AddSSF_CouponList(models);
                    SSF_MemberChange membrChgModel = new SSF_MemberChange();
                    membrChgModel.MemberId = GetUser();
                    membrChgModel.ChangeDate = DateTime.Now.Date;
                    // The member change links the new coupon record's Id with ChangeType 4; the
                    // gift branch below uses ChangeType 5.
                    membrChgModel.ChangeId = cps.Id;
                    membrChgModel.ChangeType = 4;
                    SSF_MemberChangeManager.AddSSF_MemberChange(membrChgModel);
                }
            }
            if (act.ActivityRule == 4 && Request.Cookies["Login"] != null)
            {
                SSF_Gift gift = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(act.Condition));
                SSF_MemberChange membrChgModel = new SSF_MemberChange();
                membrChgModel.MemberId = GetUser();
                membrChgModel.ChangeDate = DateTime.Now.Date;
                membrChgModel.ChangeId = gift.Id;
                membrChgModel.ChangeType = 5;
                SSF_MemberChangeManager.AddSSF_MemberChange(membrChgModel);
            }
        }

    }

}
