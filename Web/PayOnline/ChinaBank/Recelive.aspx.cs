/*
 * Handles the payment gateway's return request. It reads the posted order id, status, amount,
 * currency, remarks and signature, then recomputes an MD5 with the stored key and compares the
 * two. If they match and the status is "20", the request either marks an order form paid or, when
 * no order form exists, credits a member's balance from the pay-online record. It may then send a
 * short message, and it writes a script that shows an alert and redirects to the configured
 * domain. send and GetUser hand out activity rewards to the member found from the request's
 * cookies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class PayOnline_ChinaBank_Recelive : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Static, so one lock is shared by every request in this process. Because the pay record is
    /// read again inside the lock and PayOk is checked, two callbacks running at once here cannot
    /// both credit the same recharge.
    /// </summary>
    private static readonly object PayLock = new object();
    /// <summary>
    /// Filled from the request in Page_Load; status_msg is set only when the signature does not
    /// match.
    /// </summary>
    protected string v_oid;
    protected string v_pstatus;
    protected string v_pstring;
    protected string v_pmode;
    protected string v_amount;
    protected string v_moneytype;
    protected string remark1;
    protected string remark2;
    protected string v_md5str;
    protected string status_msg;
    protected string str;

    protected void Page_Load(object sender, EventArgs e)
    {
        SSF_PayType paytype = SSF_PayTypeManager.GetSSF_PayTypeById(6);
        SSF_Config sconfig = SSF_ConfigManager.GetSSF_ConfigById(1);
        string ChinaBank_Key = paytype.OnLineKey;//交易密钥
        v_oid = Request["v_oid"];
        v_pstatus = Request["v_pstatus"];
        v_pstring = Request["v_pstring"];
        v_pmode = Request["v_pmode"];
        v_md5str = Request["v_md5str"];
        v_amount = Request["v_amount"];
        v_moneytype = Request["v_moneytype"];
        remark1 = Request["remark1"];
        remark2 = Request["remark2"];
        string md5;
        SSF_OrderForm orderForm;
        SSF_PayOnline pay;
        SSF_OrderOperator oper;
        SSF_Member user;
        List<string> contentList;
        string sendResult;
        SSF_ShortMessageThink think;

        // The fields are joined with no separators in the fixed order v_oid, v_pstatus, v_amount,
        // v_moneytype, key. string.Concat treats a null field as empty.
        md5 = string.Concat(new string[] { v_oid, v_pstatus, v_amount, v_moneytype, ChinaBank_Key });
        // The helper returns hex, and ToUpper lets it equal an uppercase signature, since ==
        // compares case-sensitively.
        md5 = FormsAuthentication.HashPasswordForStoringInConfigFile(md5, "md5").ToUpper();

        // If the status is anything other than "20", nothing is written to the response and
        // status_msg stays null.
        if (md5 == v_md5str)
        {
            if (v_pstatus.Equals("20"))
            {
                orderForm = SSF_OrderFormManager.GetSSF_OrderFormByFormId(v_oid);
                pay = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(v_oid);

                // Worked out once, before any update, so a repeated callback skips the order
                // update, the recharge and the short message.
                bool alreadyPaid = pay != null && pay.PayOk == 1;

                if (orderForm != null && orderForm.Id != 0)
                {
                    // The order is updated only if the amount covers the price. For example,
                    // v_amount "99.50" against a Price of 100 fails this test and nothing changes.
                    if (!alreadyPaid && orderForm.ZFState != 1 && Convert.ToDecimal(v_amount) >= orderForm.Price)
                    {
                        // 执行修改操作
                        orderForm.ZFState = 1;
                        orderForm.State = 1;
                        // The pay record and the rewards depend on this save returning true, but
                        // the operator log and buy record below are written either way.
                        if (SSF_OrderFormManager.ModifySSF_OrderForm(orderForm))
                        {
                            //执行成功后做的操作
                            UpdatePayOnline(pay, Convert.ToDecimal(v_amount));
                            send(orderForm.Price);
                        }
                        oper = new SSF_OrderOperator();
                        oper.OperatorName = "会员：" + orderForm.UserId;
                        oper.OperatorCount = "买家支付成功";
                        oper.OperatorTime = DateTime.Now;
                        oper.OrderId = orderForm.FormId;
                        SSF_OrderOperatorManager.AddSSF_OrderOperator(oper);
                        SSF_BuyRecordManager.AddBuyRecordByFormId(orderForm.FormId);
                    }
                }
                else if (pay != null && !alreadyPaid)
                {
                    lock (PayLock)
                    {
                        // Read again under the lock because another request may have set PayOk
                        // since the first read.
                        pay = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(v_oid);
                        if (pay != null && pay.PayOk != 1)
                        {
                            UpdatePayOnline(pay, Convert.ToDecimal(v_amount));
                            user = SSF_MemberManager.GetSSF_MemberByUserId(pay.UserId.ToString());
                            if (user != null)
                            {
                                // The balance grows by the amount the gateway reported, not by a
                                // stored price.
                                user.MyCount += Convert.ToDecimal(v_amount);
                                SSF_MemberManager.ModifySSF_Member(user);
                                SSF_FinancingManager.AddFinancing(user.UserId, Convert.ToDecimal(v_amount), 2, "客户用网银充值");
                            }
                        }
                    }
                }

                // In both branches pay points to the record UpdatePayOnline changed, so PayPrice
                // below is already the reported amount. The list order is template, form id, then
                // price.
                if (!alreadyPaid && pay != null && ShortInterFace.getTrueFalse(6) && ShortInterFace.getTelphoneNaN(pay.UserId.ToString()) != "")
                {
                    contentList = new List<string>();
                    contentList.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages(6.ToString()));
                    contentList.Add(pay.FormId);
                    contentList.Add(pay.PayPrice.ToString());
                    sendResult = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(contentList, 6), pay.UserId.ToString()));
                    think = new SSF_ShortMessageThink();
                    think.SetState = ShortInterFace.stateValue(sendResult);
                    think.MemberUid = pay.UserId.ToString();
                    think.ShortContent = ShortInterFace.contentIm;
                    think.StarTime = DateTime.Now;
                    SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(think);
                }

                // v_oid and v_amount are placed straight into the script text.
                Response.Write("<script>alert('支付成功!订单号：" + v_oid + " 金额：" + v_amount + "');location.href='http://" + sconfig.Domain + "';</script>");
                return;
            }
        }
        else
        {
            status_msg = "校验失败，数据可疑";
        }
    }

    /// <summary>
    /// Returns the first value of the Login cookie, or else of the NoLogin cookie. If neither
    /// exists, it sets a new NoLogin cookie holding a 32-character GUID in "N" format and returns
    /// that.
    /// </summary>
    public string GetUser()
    {
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {
            string noLoginId = Guid.NewGuid().ToString("N");
            HttpCookie cookie = new HttpCookie("NoLogin");
            cookie.Values.Add("NoLoginId", noLoginId);
            Response.AppendCookie(cookie);
            return noLoginId;
        }
        if (Request.Cookies["Login"] != null)
        {
            return Request.Cookies["Login"].Values[0].ToString();
        }
        return Request.Cookies["NoLogin"].Values[0].ToString();
    }

    /// <summary>
    /// A null record is ignored. Otherwise it sets PayOk to 1 and stores the paid amount and the
    /// current time.
    /// </summary>
    private static void UpdatePayOnline(SSF_PayOnline payonline, decimal price)
    {
        if (payonline != null)
        {
            payonline.PayOk = 1;
            payonline.PayPrice = price;
            payonline.AddDate = DateTime.Now;
            SSF_PayOnlineManager.ModifySSF_PayOnline(payonline);
        }
    }

    /// <summary>
    /// Looks up the activity by the order price, not the paid amount. Both reward kinds need a
    /// Login cookie, and Condition is parsed as an int id. Rule 1 creates a coupon with an
    /// 8-character account and a 6-character password, then records it as change type 4. Rule 4
    /// records the gift as change type 5.
    /// </summary>
    public void send(decimal price)
    {
        SSF_Activity activity = SSF_ActivityManager.GetSSF_ActivityByPrice(price);
        if (activity != null)
        {
            if (Request.Cookies["Login"] != null && activity.ActivityRule == 1)
            {
                SSF_CouponList coupon = new SSF_CouponList();
                coupon.CouponId = Convert.ToInt32(activity.Condition);
                coupon.IsUse = 1;
                coupon.IsOut = 1;
                coupon.OutMode = 1;
                coupon.Account = SSF_CouponListManager.RandCode(8);
                coupon.Password = SSF_CouponListManager.RandCode(6);
                SSF_CouponList addedCoupon = SSF_CouponListManager.AddSSF_CouponList(coupon);
                SSF_MemberChange couponChange = new SSF_MemberChange();
                couponChange.MemberId = GetUser();
                couponChange.ChangeDate = DateTime.Now.Date;
                couponChange.ChangeId = addedCoupon.Id;
                couponChange.ChangeType = 4;
                SSF_MemberChangeManager.AddSSF_MemberChange(couponChange);
            }
            if (activity.ActivityRule == 4 && Request.Cookies["Login"] != null)
            {
                SSF_Gift gift = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(activity.Condition));
                SSF_MemberChange giftChange = new SSF_MemberChange();
                giftChange.MemberId = GetUser();
                giftChange.ChangeDate = DateTime.Now.Date;
                giftChange.ChangeId = gift.Id;
                giftChange.ChangeType = 5;
                SSF_MemberChangeManager.AddSSF_MemberChange(giftChange);
            }
        }
    }
}
