/*
 * Handles the browser's return from Tenpay after a payment. It loads the merchant key by payment
 * type name, verifies the signature on the returned parameters, and on a success code either
 * settles a matching order or credits a member's balance from an online-payment record. Settling
 * an order marks it paid, updates the payment record, grants activity coupons or gifts, and logs
 * an operator entry and buy records. Top-ups run under a static lock and check PayOk, so a
 * repeated return inside this process does not credit twice. A text message may then be sent and
 * recorded before a script alerts the user and redirects to the configured domain.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using DALTELIX.Models;
using DALTELIX.BLL;
using tenpay;
using System.Collections.Generic;
public partial class PayOnline_tenpayApp_return_url : System.Web.UI.Page
{
    /// <summary>
    /// Shared by every request in the app domain; it serializes the top-up branch so two concurrent
    /// returns for one bill cannot both see PayOk as unset.
    /// </summary>
    private static readonly object PayLock = new object();
    //支付成功后回调地址页面
    protected void Page_Load(object sender, EventArgs e)
    {
        SSF_PayType payType = new SSF_PayType();
        payType = SSF_PayTypeManager.GetSSF_PayTypeByName("财付通在线支付");
        string key = payType.OnLineKey;       //财付通密钥

        PayResponseHandler resHandler = new PayResponseHandler(this.Context);

        // The key must be set before isTenpaySign, which checks the signature with it.
        resHandler.setKey(key);
        SSF_Config config = SSF_ConfigManager.GetSSF_ConfigById(1);


        if (resHandler.isTenpaySign())
        {
            string spbillNo = resHandler.getParameter("sp_billno"); //获取订单号
            // total_fee arrives in cents, so "12345" becomes 123.45.
            decimal price = Convert.ToDecimal(resHandler.getParameter("total_fee")) / 100; //支付金额
            string result = resHandler.getParameter("pay_result");
            // Only "0" counts as paid; any other code writes the failure text.
            if ("0".Equals(result))
            {
                string strFormId = spbillNo;       //订单号
                SSF_OrderForm form = SSF_OrderFormManager.GetSSF_OrderFormByFormId(strFormId);
                SSF_PayOnline payOnline = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(strFormId);
                // A bill number that matches a stored order (non-null, nonzero Id) is an order
                // payment; otherwise the bill is treated as a top-up found only through its
                // payment record.
                if (form != null && form.Id != 0)
                {
                    // A ZFState of 1 makes a repeated return skip all updates; an amount below the
                    // order price, for example 99.00 against 100.00, also skips them.
                    if (form.ZFState != 1 && price >= form.Price)
                    {
                        form.ZFState = 1;
                        form.State = 1;
                        // The payment record and promotions follow only a successful save, while
                        // the operator log and buy records below run either way.
                        if (SSF_OrderFormManager.ModifySSF_OrderForm(form))
                        {
                            UpdatePayOnline(payOnline, price);
                            // The order price, not the received amount, selects the activity.
                            send(form.Price);   //赠送优惠劵礼品
                        }
                        SSF_OrderOperator orderOperator = new SSF_OrderOperator();
                        orderOperator.OperatorName = "会员：" + form.UserId;
                        orderOperator.OperatorCount = "买家支付成功";
                        orderOperator.OperatorTime = DateTime.Now;
                        orderOperator.OrderId = form.FormId;
                        SSF_OrderOperatorManager.AddSSF_OrderOperator(orderOperator);

                        SSF_BuyRecordManager.AddBuyRecordByFormId(form.FormId);
                    }
                }
                else
                {
                    lock (PayLock)
                    {
                        // Re-read inside the lock so the PayOk test sees a write made by an
                        // earlier request that held it.
                        payOnline = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(strFormId);
                        if (payOnline != null && payOnline.PayOk != 1)
                        {
                            UpdatePayOnline(payOnline, price);

                            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(payOnline.UserId.ToString());
                            if (member != null)
                            {
                                // For example, a balance of 50 plus 20.00 paid becomes 70.00.
                                member.MyCount += price;

                                SSF_MemberManager.ModifySSF_Member(member);
                                SSF_FinancingManager.AddFinancing(member.UserId, price, 2, "客户用财付通充值");
                            }
                        }
                    }
                }
                //发送短信
                if (payOnline != null && ShortInterFace.getTrueFalse(6) && ShortInterFace.getTelphoneNaN(payOnline.UserId.ToString()) != "")
                {
                    // Template text, bill number and paid amount are added in this order for
                    // getContentValue.
                    List<string> textNeed = new List<string>();
                    textNeed.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages("" + 6));
                    textNeed.Add(payOnline.FormId);
                    textNeed.Add(payOnline.PayPrice.ToString());
                    string sendResult = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(textNeed, 6), payOnline.UserId.ToString()));
                    //插入数据库待发短信记录
                    SSF_ShortMessageThink shortthink = new SSF_ShortMessageThink();
                    // The stored state comes from the send result, and the content is read from
                    // contentIm after getSend has run.
                    shortthink.SetState = ShortInterFace.stateValue(sendResult);
                    shortthink.MemberUid = payOnline.UserId.ToString();
                    shortthink.ShortContent = ShortInterFace.contentIm;
                    shortthink.StarTime = DateTime.Now;
                    SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(shortthink);
                }
                // The redirect target is the Domain of config row 1.
                Response.Write("<script>alert('支付成功!订单号：" + strFormId + " 金额：" + price + "');location.href='http://" + config.Domain + "';</script>");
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
    }

    //更新支付记录
    private static void UpdatePayOnline(SSF_PayOnline payonline, decimal price)
    {
        // A null record is skipped, so an order without a payment record is still marked paid.
        if (payonline != null)
        {
            payonline.PayOk = 1;
            payonline.PayPrice = price;
            payonline.AddDate = DateTime.Now;
            // PayPrice keeps the amount actually received.
            SSF_PayOnlineManager.ModifySSF_PayOnline(payonline);
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Attaches Page_Load to Load before the base initialization runs.
        InitializeComponent();
        base.OnInit(e);
    }

    private void InitializeComponent()
    {
        this.Load += new EventHandler(Page_Load);
    }

    private string GetProPrice(string proid)
    {
        int id;
        // A non-numeric id returns "0" without a query; since only an int is formatted into the
        // SQL, no raw text reaches it.
        if (!int.TryParse(proid, out id))
        {
            return "0";
        }
        string selectString = string.Format("select * from Product where Id={0}", id);
        DataSet ds = DALTELIX.DAL.SQLHelper.ExecuteDataset(selectString);
        if (ds.Tables[0].Rows.Count > 0)
        {
            // Returns the first matching row's ProPrice as text, or "0" when no row matches.
            return ds.Tables[0].Rows[0]["ProPrice"].ToString();
        }
        return "0";
    }
    //用于获取购买人的帐号
    public string GetUser()
    {
        HttpCookie loginCooking = Request.Cookies["Login"];
        // A visitor with neither cookie gets a new 32-character hex GUID ("N" format), stored in a
        // NoLogin cookie and returned.
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {
            string Guid = System.Guid.NewGuid().ToString("N");
            HttpCookie cookie = new HttpCookie("NoLogin");
            cookie.Values.Add("NoLoginId", Guid);
            Response.AppendCookie(cookie);
            return Guid;
        }
        else
        {
            if (Request.Cookies["Login"] != null)
            {
                // A Login cookie takes precedence; its first value is returned.
                return Request.Cookies["Login"].Values[0].ToString();
            }
            else
            {
                return Request.Cookies["NoLogin"].Values[0].ToString();
            }
        }

    }

    //满足优惠活动
   public void send(decimal price)
    {
        // A null result means no activity matches, and nothing is granted.
        SSF_Activity Activity = SSF_ActivityManager.GetSSF_ActivityByPrice(price); //获得满足订单价格的优惠活动信息
        if (Activity != null)
        {
            //如果优惠活动规则是满足一定金额可以领取优惠劵
            if (Request.Cookies["Login"] != null && Activity.ActivityRule == 1)
            {
                //添加优惠劵
                SSF_CouponList Coupon = new SSF_CouponList();
                // For rule 1, Condition holds the coupon definition id.
                Coupon.CouponId = Convert.ToInt32(Activity.Condition);
                Coupon.IsUse = 1;
                Coupon.IsOut = 1;
                Coupon.OutMode = 1;
                Coupon.Account = SSF_CouponListManager.RandCode(8);
                Coupon.Password = SSF_CouponListManager.RandCode(6);
                // The Id of the returned record links the member change to the new coupon.
                SSF_CouponList Coupon1 = SSF_CouponListManager.AddSSF_CouponList(Coupon);
                //添加打包赠券信息
                SSF_MemberChange MemberChange = new SSF_MemberChange();
                // Both branches require the Login cookie, so GetUser returns its value here rather
                // than creating a NoLogin id.
                MemberChange.MemberId = GetUser();
                MemberChange.ChangeDate = DateTime.Now.Date;
                MemberChange.ChangeId = Coupon1.Id;
                MemberChange.ChangeType = 4;   //打包赠券类型
                SSF_MemberChangeManager.AddSSF_MemberChange(MemberChange);
            }
            //如果优惠活动规则是满足一定金额赠送礼品
            if (Activity.ActivityRule == 4 && Request.Cookies["Login"] != null)
            {
                //添加礼品
                SSF_Gift Gift = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(Activity.Condition));
                //添加打包礼品到打包记录
                SSF_MemberChange MemberChange = new SSF_MemberChange();
                MemberChange.MemberId = GetUser();
                MemberChange.ChangeDate = DateTime.Now.Date;
                // For rule 4, Condition holds the gift id that was looked up above.
                MemberChange.ChangeId = Gift.Id;
                MemberChange.ChangeType = 5;   //打包礼品
                SSF_MemberChangeManager.AddSSF_MemberChange(MemberChange);
            }

        }
    }
}
