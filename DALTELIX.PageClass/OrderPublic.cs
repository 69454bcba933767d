/*
 * Supplies per-row helpers for order administration templates. Most of them fetch the order by its
 * form id through SSF_OrderFormManager and derive text from its payment state ZFState, shipping
 * state FHState, end state EndState and PayType. GetOrederState and GetOrderOp walk the same
 * branches, one producing the status label and the other the caption of the next admin action, so
 * a change to one state rule has to be made in both. Product helpers look up by product number,
 * and OdListOurput exports through OtherPublicUse.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 订单管理管理员页面-用来连接后台
    /// </summary>
    public class OrderPublic : System.Web.UI.Page
    {
        public string GetPayM(string formId)
        {
            DALTELIX.Models.SSF_OrderForm SSF_OrderFormTmpModel = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(formId);
            // Returns the order's Price as text, or an empty string when no order matches formId.
            if (SSF_OrderFormTmpModel != null)
            {
                return SSF_OrderFormTmpModel.Price.ToString();
            }
            else
                return "";
        }

        public string GetSSF_OrderTState(string ProGroupBuySecKillState, string number)
        {
            // An empty state, or any code other than 1 or 2, returns number unchanged; 1 appends
            // the (团) marker and 2 the (秒) marker, e.g. "A100" with "1" gives "A100 (团)".
            if (ProGroupBuySecKillState != "")
            {
                if (ProGroupBuySecKillState == "1")
                {
                    return number + " (团)";
                }
                else if (ProGroupBuySecKillState == "2")
                { return number + " (秒)"; }
                else
                { return number; }
            }
            else
            { return number; }
        }

        public string GetOrderFormZFState(int state)
        {
            // Payment states: 0 unpaid, 1 paid, 2 refunded; every other value, not only 3, shows
            // as refund requested.
            if (state == 0)
            {
                return "未支付";
            }
            else if (state == 1)
            {
                return "已支付";
            }
            else if (state == 2)
            {
                return "已退款"; ;
            }
            else  //state=3
            {
                return "申请退款"; ;
            }
        }
        public string GetOrderFormFHState(int state)
        {
            // Shipping states: 0 not shipped, 1 shipped, 2 returned, 3 receipt confirmed; any
            // other value, such as the 4 used by the order-state helpers, shows as return
            // requested.
            if (state == 0)
            {
                return "未发货";
            }
            else if (state == 1)
            {
                return "已发货"; ;
            }
            else if (state == 2)
            {
                return "已退货"; ;
            }
            else if (state == 3)
            {
                return "确认收货"; ;
            }  
            else
            {
                return "申请退货"; ;
            }
        }
        public string GetOrderFormEndState(int state)
        {
            // 0 is unfinished, 1 finished, and any other value discarded.
            if (state == 0)
            {
                return "未完成";
            }
            else if (state == 1)
            {
                return "已完成";
            }
            else
            {
                return "已废弃";
            }
        }

        public string GetOrederState(string orderid)
        {
            // The status label for one order, read from the order record, which has to exist for
            // its fields to be read. An open order (EndState 0) is described by its shipping or
            // payment stage, a closed one by EndState 1 success or 2 closed. Combinations not
            // listed, such as FHState 3 on an open order, fall through to an empty string.
            DALTELIX.Models.SSF_OrderForm osf = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            int Zstate = osf.ZFState;
            int Fstate = osf.FHState;
            int Estate = osf.EndState;

            // PayType 4 orders ignore the payment state and are judged by shipping state alone,
            // e.g. EndState 0 and FHState 0 give waiting for shipment even when ZFState is 0.
            if (osf.PayType == 4)
            {
                if (Estate == 0)
                {
                    if(Fstate == 0)
                    { return "等待发货"; }
                    if (Fstate == 1)
                    { return "已发货"; }
                    if (Fstate == 2)
                    { return "已退货"; }
                    if (Fstate == 4)
                    { return "退货中"; }
                }
                else
                {
                    if(Estate == 1)
                    { return "交易成功"; }
                    if (Estate == 2)
                    { return "交易关闭"; }
                }
            }
            else
            {
                if (Estate == 0)
                {
                    // Only before shipping does the payment state decide the label: ZFState 0
                    // waiting for buyer payment, 1 paid, 2 refunded, 3 refund in progress.
                    if (Fstate == 0)
                    {
                        if (Zstate == 0)
                        { return "等待买家付款"; }
                        if (Zstate == 1)
                        { return "买家已付款"; }
                        if (Zstate == 2)
                        { return "已退款"; }
                        if (Zstate == 3)
                        { return "退款中"; }
                    }
                    else
                    {
                        if (Fstate == 1)
                        { return "已发货"; }
                        if (Fstate == 2)
                        { return "已退货"; }
                        if (Fstate == 4)
                        { return "退货中"; }
                    }
                }
                else
                {
                    if (Estate == 1)
                    { return "交易成功"; }
                    if (Estate == 2)
                    { return "交易关闭"; }
                }
            }
            return "";
        }

        public string GetOrderOp(string orderid)
        {
            // Returns the caption of the next admin action by the same branches as GetOrederState:
            // a non-PayType-4 order with all states 0 offers offline collection, once paid it
            // offers shipping, and EndState 2 offers restore. Finished orders (EndState 1) and
            // unlisted combinations, such as ZFState 2 before shipping, return an empty string,
            // leaving no action.
            DALTELIX.Models.SSF_OrderForm osf = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            int Zstate = osf.ZFState;
            int Fstate = osf.FHState;
            int Estate = osf.EndState;

            // PayType 4 orders can be shipped straight away without a payment step.
            if (osf.PayType == 4)
            {
                if (Estate == 0)
                {
                    if (Fstate == 0)
                    { return "发 货"; }
                    if (Fstate == 1)
                    { return "完成交易"; }
                    if (Fstate == 4)
                    { return "退 货"; }
                    if (Fstate == 2)
                    { return "退 款"; }
                }
                else if (Estate == 2)
                { return "恢 复"; }
            }
            else
            {
                if (Estate == 0)
                {
                    if (Fstate == 0)
                    {
                        if (Zstate == 0)
                        { return "线下收款"; }
                        if (Zstate == 1)
                        { return "发 货"; }
                        if (Zstate == 3)
                        { return "退 款"; }
                    }
                    else
                    {
                        if (Fstate == 1)
                        { return "完成交易"; }
                        if (Fstate == 4)
                        { return "退 货"; }
                        if (Fstate == 2)
                        { return "退 款"; }
                    }
                }
                else if (Estate == 2)
                { return "恢 复"; }
            }
            return "";
        }
        public string GetPayType(int paytype)
        {
            // Returns "0" rather than an empty string when no pay type has this id; the model
            // created here is replaced by the lookup result.
            DALTELIX.Models.SSF_PayType payTypeModel = new DALTELIX.Models.SSF_PayType();
            payTypeModel = DALTELIX.BLL.SSF_PayTypeManager.GetSSF_PayTypeById(paytype);
            if (payTypeModel != null)
            {
                return payTypeModel.PayTypeName;
            }
            else
                return "0";
        }
        public string GetPayTypeByOrderId(string orderid)
        {
            // Reuses GetPayType for the order's PayType id, so an unknown pay type also yields
            // "0".
            DALTELIX.Models.SSF_OrderForm osf = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            return GetPayType(osf.PayType);
        }

        public string GetGatherNameByOrderId(string orderid)
        {
            DALTELIX.Models.SSF_OrderForm osf = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(orderid);
            return osf.GatherName;
        }

        public string GetPostType(int posttype)
        {
            // Same pattern as GetPayType for delivery methods, giving "0" when none is found.
            DALTELIX.Models.SSF_PostType postTypeModel = new DALTELIX.Models.SSF_PostType();
            postTypeModel = DALTELIX.BLL.SSF_PostTypeManager.GetSSF_PostTypeById(posttype);
            if (postTypeModel != null)
            {
                return postTypeModel.TypeName;
            }
            else
                return "0";
        }
        public string GetUrl(string id)
        {
            DALTELIX.Models.SSF_OrderForm ordernum = DALTELIX.BLL.SSF_OrderFormManager.GetSSF_OrderFormByFormId(id);
            // Only an order that is unpaid or paid, not shipped and not ended links to OrderEdit;
            // anything else, e.g. ZFState 3 or FHState 1, links to OrderShow.
            if ((ordernum.ZFState == 0 || ordernum.ZFState == 1) && ordernum.FHState == 0 && ordernum.EndState == 0)
                return "OrderEdit";
            else
                return "OrderShow";
        }

        public string GetPassIs(string pass)
        {
            // Only "1" is enabled; any other value, including null, is disabled.
            return pass == "1" ? "启用" : "禁用";
        }

        public string GetProNameByNum(string num)
        {
            DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(num);
            // A result with Id 0 counts as not found, as does null. Names longer than 16
            // characters are cut to 16 plus "...", e.g. a 20-character name keeps its first 16
            // characters.
            if (product != null && product.Id != 0)
            {
                string str = product.ProName;
                if (str.Length > 16)
                {
                    str = str.Substring(0, 16) + "...";
                }
                return str;
            }
            else
                return "";
        }
        public string GetProdNameByNum(string num)
        {
            // Same lookup as GetProNameByNum, but the full name is returned untruncated.
            DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(num);
            if (product != null && product.Id != 0)
            {
                return product.ProName;
            }
            else
                return "";
        }
        public string GetProPicByNum(string num)
        {
            DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(num);
            // Returns the product's SmallPic value, or an empty string when the number matches no
            // product.
            if (product != null && product.Id != 0)
            {
                return product.SmallPic;
            }
            else
                return "";
        }
#region  订单导出
        public void OdListOurput(System.Web.UI.WebControls.Repeater repeaterName)
        {
            OtherPublicUse otherPublicUse = new OtherPublicUse();
            // Exports under the name "orderList" with a header row of twenty-six column titles in
            // export order.
            otherPublicUse.ListOurput(repeaterName, "orderList", "<html><head><meta http-equiv=Content-Type content=\"text/html; charset=utf-8\"><title>   Copyright by Sample Shop</title></head><body><table border='1'><tr style='border:1px;'><td style='border:1px;'>订单编号</td><td>商品名称</td><td>订单状态</td><td>下单会员</td><td>支付方式</td><td>配送方式</td><td>商品价格</td><td>运费</td><td>总价</td><td>收货人</td><td>电话</td><td>手机</td><td>Email</td><td>地址</td><td>邮编</td><td>介绍</td><td>下单时间</td><td>快递单号</td><td>邮寄时间</td><td>负责人</td><td>用户介绍</td><td>公司Id</td><td>订单IP</td><td>是否要发票</td><td>发票金额</td><td>税费</td></tr>", "</tr></Table></center></body></html>");
        }
#endregion

    }
}
