/*
 * Handles the browser's return from Alipay after a dual-function payment. It copies the query
 * string into a sorted dictionary and gives it, with the configured partner, key, charset, sign
 * type and transport, to dualfunNotify. Only when that check passes does it fill the labels and,
 * for the two accepted trade statuses, update state. A matching order is marked paid with its
 * payment record, promotion, operator log and buy record; with no matching order, the member's
 * balance is credited under a static lock. It may then send an SMS, and it writes a script that
 * alerts and redirects to the configured domain.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using AlipayClass;
using DALTELIX.Models;
using DALTELIX.BLL;



public partial class PayOnline_Alipay_Dualfun_return_url : System.Web.UI.Page
{
    /// <summary>
    /// Static, so it is shared by every request to this page in one application domain. It
    /// serialises the balance-credit branch: two returns for the same out_trade_no re-read the
    /// record in turn, and only the first that sees PayOk != 1 credits the member.
    /// </summary>
    private static readonly object PayLock = new object();
    protected void Page_Load(object sender, EventArgs e)
    {
        //解析返回参数
        System.Collections.Generic.SortedDictionary<string, string> sPara = GetRequestGet();
        //获取支付宝配置xml
        dualfunConfig config = new dualfunConfig();
        string partner = config.Partner;
        string key = config.Key;
        string input_charset = config.Input_charset;
        string sign_type = config.Sign_type;
        string transport = config.Transport;
        // An empty query string means the page was opened without return parameters, so only the
        // verification label is set.
        if (sPara.Count > 0)//判断是否有带返回参数
        {
            // The check below needs ResponseTxt to be exactly "true" and Mysign to equal the sign
            // sent in the query.
            dualfunNotify aliNotify = new dualfunNotify(sPara, Request.QueryString["notify_id"],partner,key,input_charset,sign_type,transport);
            string responseTxt = aliNotify.ResponseTxt;

            //获取支付宝的通知返回参数，可参考技术文档中页面跳转同步通知参数列表

            string sign = Request.QueryString["sign"];
            string mysign = aliNotify.Mysign;

            ///////////////////////////////以下是签名验证结果///////////////////////////
            if (responseTxt == "true" && sign == mysign)
            {
                string trade_no = Request.QueryString["trade_no"];		    //获取支付宝交易号
                string out_trade_no = Request.QueryString["out_trade_no"];	//获取订单号
                string total_fee = "";                                      //获取支付金额
                // Convert.ToDecimal later turns a null amount into 0 and throws FormatException on
                // a non-numeric one.
                if (Request.QueryString["price"] != null)                   //判断是使用旧接口还是新接口同步返回
                {
                    total_fee = Request.QueryString["price"];               //使用旧接口同步返回
                }
                else
                {
                    total_fee = Request.QueryString["total_fee"];           //使用新接口同步返回
                }
                string subject = Request.QueryString["subject"];	        //获取商品名称
                string body = Request.QueryString["body"];	                //获取商品描述
                string buyer_email = Request.QueryString["buyer_email"];    //获取买家支付宝
                string receive_name = Request.QueryString["receive_name"];  //收货人姓名
                string receive_address = Request.QueryString["receive_address"];    //收货人地址
                string receive_zip = Request.QueryString["receive_zip"];    //收货人邮编
                string receive_phone = Request.QueryString["receive_phone"];//收货人电话
                string receive_mobile = Request.QueryString["receive_mobile"];//收货人手机号
                string trade_status = Request.QueryString["trade_status"];  //获取交易状态


                lbTrade_no.Text = trade_no;
                lbOut_trade_no.Text = out_trade_no;
                lbTotal_fee.Text = total_fee;
                lbSubject.Text = subject;
                lbBody.Text = body;
                lbBuyer_email.Text = buyer_email;
                LbName.Text = receive_name;
                LbAddress.Text = receive_address;
                LbZip.Text = receive_zip;
                LbPhone.Text = receive_phone;
                LbMobile.Text = receive_mobile;

                lbTrade_status.Text = trade_status;
                lbVerify.Text = "验证成功";
                // Any other status ends the request here after echoing it, before any order,
                // payment record or balance is touched.
                if (Request.QueryString["trade_status"] != "WAIT_SELLER_SEND_GOODS" && Request.QueryString["trade_status"] != "TRADE_FINISHED")
                {
                    Response.Write("trade_status=" + Request.QueryString["trade_status"]);
                    return;
                }

                // An order with a nonzero Id selects the order branch; otherwise the payment is
                // handled as a credit to the member's balance.
                SSF_OrderForm model = SSF_OrderFormManager.GetSSF_OrderFormByFormId(out_trade_no);
                SSF_PayOnline polineModel = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(out_trade_no);
                if (model != null && model.Id != 0)//普通金额
                {
                    // An order already at ZFState 1 is skipped, so a repeated return does not redo
                    // these updates. The amount must cover Price: "99.5" against a Price of 100
                    // leaves the order unpaid.
                    if (model.ZFState != 1 && Convert.ToDecimal(total_fee) >= model.Price)
                    {
                        model.ZFState = 1;
                        model.State = 1;
                        // The payment record and the promotion follow only a successful order
                        // update. The operator log and the buy record below are written whatever
                        // that update returned.
                        if (SSF_OrderFormManager.ModifySSF_OrderForm(model))
                        {
                            UpdatePayOnline(polineModel, total_fee);
                            // The promotion is chosen by the order's Price, not by the amount
                            // paid.
                            send(model.Price);
                        }
                        SSF_OrderOperator so = new SSF_OrderOperator();
                        so.OperatorName = "会员：" + model.UserId;
                        so.OperatorCount = "买家支付成功";
                        so.OperatorTime = DateTime.Now;		//操作时间
                        so.OrderId = model.FormId;
                        SSF_OrderOperatorManager.AddSSF_OrderOperator(so);

                        ///////////////////////////////购物记录
                        SSF_BuyRecordManager.AddBuyRecordByFormId(model.FormId);
                    }
                }
                else
                {
                    lock (PayLock)
                    {
                        // Re-read inside the lock because the record fetched before it may already
                        // have been marked paid by another request.
                        polineModel = SSF_PayOnlineManager.GetSSF_PayOnlineByFormId(out_trade_no);
                        if (polineModel != null && polineModel.PayOk != 1)
                        {
                            // PayOk is saved as 1 before the balance changes, so a later return
                            // that enters the lock sees it and skips the credit.
                            UpdatePayOnline(polineModel, total_fee);
                            SSF_Member memModel = SSF_MemberManager.GetSSF_MemberByUserId(polineModel.UserId.ToString());
                            if (memModel != null)
                            {
                                //变动金额
                                memModel.MyCount += Convert.ToDecimal(total_fee);
                                SSF_MemberManager.ModifySSF_Member(memModel);
                                //增加流水账
                                SSF_FinancingManager.AddFinancing(memModel.UserId, Convert.ToDecimal(total_fee), 2, "客户用支付宝充值");
                            }
                        }
                    }
                }

                // Runs in both branches for any return that reaches here with a payment record,
                // even when nothing was updated in this request. It also needs getTrueFalse(6) to
                // be true and a non-empty phone for the user.
                if (polineModel != null && ShortInterFace.getTrueFalse(6) && ShortInterFace.getTelphoneNaN(polineModel.UserId.ToString()) != "")
                {
                    List<string> strList = new List<string>();
                    // The list holds, in order, the message text stored under 6, the form id and
                    // the recorded PayPrice; it is passed with 6 to getContentValue.
                    strList.Add(SSF_ShortMessageManager.GetOnlySSF_ShortMessages(6 + ""));
                    strList.Add(polineModel.FormId);
                    strList.Add(polineModel.PayPrice.ToString());
                    string sendResult = ShortInterFace.getSend(ShortInterFace.PValueList(ShortInterFace.getContentValue(strList, 6), polineModel.UserId.ToString()));
                    SSF_ShortMessageThink model1 = new SSF_ShortMessageThink();
                    // The send result goes through stateValue and is logged with
                    // ShortInterFace.contentIm as the content.
                    model1.SetState = ShortInterFace.stateValue(sendResult);
                    model1.MemberUid = polineModel.UserId.ToString();
                    model1.ShortContent = ShortInterFace.contentIm;
                    model1.StarTime = System.DateTime.Now;
                    SSF_ShortMessageThinkManager.AddSSF_ShortMessageThink(model1);
                }
                // The configuration with Id 1 supplies the redirect domain. The alert shows
                // out_trade_no and total_fee as they arrived in the query.
                SSF_Config cmodel = SSF_ConfigManager.GetSSF_ConfigById(1);
                Response.Write("<script>alert('支付成功! 订单号："+out_trade_no+ " 金额：" + total_fee + "');location.href='http://" + cmodel.Domain + "';</script>");
                
            }
            else
            {
                lbVerify.Text = "验证失败";
            }
        }
        else
        {
            lbVerify.Text = "无返回参数";
        }
    }
    #region 更改支付记录
    /// <summary>
    /// A null record is ignored. Otherwise the record is marked paid with the received amount,
    /// which the SMS step later reads as PayPrice.
    /// </summary>
    private static void UpdatePayOnline(SSF_PayOnline payonline, string strPrice)
    {
        //会员提交
        if (payonline!=null)
        {
            payonline.PayOk = 1;//已支付
            payonline.PayPrice = Convert.ToDecimal(strPrice);
            payonline.AddDate = DateTime.Now;
            SSF_PayOnlineManager.ModifySSF_PayOnline(payonline);
        }
    }
    #endregion
    /// <summary>
    /// 获取 支付宝GET过来通知消息，并以“参数名 = 参数值”的形式组成数组
    /// </summary>
    /// <returns>request回来的信息组成的数组</returns>
    public SortedDictionary<string, string> GetRequestGet()
    {
        // Every query key is copied, including sign and notify_id. SortedDictionary orders the
        // keys with the default string comparer.
        int i = 0;
        SortedDictionary<string, string> sArray = new SortedDictionary<string, string>();
        System.Collections.Specialized.NameValueCollection coll;
        coll = Request.QueryString;

        String[] requestItem = coll.AllKeys;

        for (i = 0; i < requestItem.Length; i++)
        {
            // A parameter without "=" appears in AllKeys as a null key, and Add throws
            // ArgumentNullException for it.
            sArray.Add(requestItem[i], Request.QueryString[requestItem[i]]);
        }

        return sArray;
    }
    /// <summary>
    /// Returns the first value of the Login cookie if present, else the first value of NoLogin.
    /// With neither cookie, it issues a NoLogin cookie holding a new 32-hex-digit GUID and returns
    /// that.
    /// </summary>
    public string GetUser()
    {
        HttpCookie memberCook = Request.Cookies["Login"];
        if (Request.Cookies["Login"] == null && Request.Cookies["NoLogin"] == null)
        {
            string username = Guid.NewGuid().ToString("N");
            HttpCookie nologinCook = new HttpCookie("NoLogin");
            nologinCook.Values.Add("NoLoginId", username);
            Response.AppendCookie(nologinCook);
            return username;
        }
        if (Request.Cookies["Login"] != null)
        {
            return Request.Cookies["Login"].Values[0].ToString();
        }
        else
        {
            return Request.Cookies["NoLogin"].Values[0].ToString();
        }
    }
    #region 自动送优惠
    /// <summary>
    /// Does nothing when no activity matches the price or when there is no Login cookie. GetUser
    /// therefore always returns the Login cookie's value here.
    /// </summary>
    public void send(decimal price)
    {
        DALTELIX.Models.SSF_Activity model = SSF_ActivityManager.GetSSF_ActivityByPrice(price);
        if (model != null)
        {
            if (Request.Cookies["Login"] != null)
            {
                //优惠券
                if (model.ActivityRule == 1)
                {

                    // With ActivityRule 1, Condition is read as the coupon id. The new entry gets
                    // an 8-character account and a 6-character password from RandCode, and its
                    // saved Id is logged with ChangeType 4.
                    SSF_CouponList coupon = new SSF_CouponList();
                    coupon.CouponId = Convert.ToInt32(model.Condition);
                    coupon.IsUse = 1;
                    coupon.IsOut = 1;
                    coupon.OutMode = 1;
                    coupon.Account = SSF_CouponListManager.RandCode(8);
                    coupon.Password = SSF_CouponListManager.RandCode(6);
                    SSF_CouponList model1 = SSF_CouponListManager.AddSSF_CouponList(coupon);
                    //变动记录
                    SSF_MemberChange memberchangeModel = new SSF_MemberChange();
                    memberchangeModel.MemberId = GetUser();
                    memberchangeModel.ChangeDate = DateTime.Now.Date;
                    memberchangeModel.ChangeId = model1.Id;
                    memberchangeModel.ChangeType = 4;
                    SSF_MemberChangeManager.AddSSF_MemberChange(memberchangeModel);
                }
            }
            //赠送礼品
            if (model.ActivityRule == 4 && Request.Cookies["Login"] != null)
            {
                // With ActivityRule 4, Condition is read as a gift id, and that gift's Id is
                // logged with ChangeType 5.
                SSF_Gift gift = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(model.Condition));
                //变动记录
                SSF_MemberChange memberchangeModel = new SSF_MemberChange();
                memberchangeModel.MemberId = GetUser();
                memberchangeModel.ChangeDate = DateTime.Now.Date;
                memberchangeModel.ChangeId = gift.Id;
                memberchangeModel.ChangeType = 5;
                SSF_MemberChangeManager.AddSSF_MemberChange(memberchangeModel);
            }
        }
    }
    #endregion
 }
