/*
 * Holds the text templates for short messages sent on account and order events: registration,
 * login, password recovery and change, and each order stage from unprocessed through waiting for
 * payment, shipment and completion, to returned, completed and voided. One instance carries all
 * eleven templates plus an Id, so a single object configures every message type. Each template is
 * a separate string that starts as string.Empty.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 短信内容类
    /// </summary>
    [Serializable]
    public class SSF_ShortMessage
    {
        private int id;

        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Holds the template text as given; this class does no placeholder substitution on it.
        /// </summary>
        private string reg = string.Empty;

        /// <summary>
        /// 注册
        /// </summary>
        public string Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        private string login = string.Empty;

        /// <summary>
        /// 登录
        /// </summary>
        public string Login
        {
            get { return login; }
            set { login = value; }
        }

        /// <summary>
        /// Password recovery and password change keep separate templates, so editing one leaves the
        /// other unchanged.
        /// </summary>
        private string passwordReturn = string.Empty;

        /// <summary>
        /// 找回密码
        /// </summary>
        public string PasswordReturn
        {
            get { return passwordReturn; }
            set { passwordReturn = value; }
        }

        private string passwordChange = string.Empty;

        /// <summary>
        /// 修改密码
        /// </summary>
        public string PasswordChange
        {
            get { return passwordChange; }
            set { passwordChange = value; }
        }

        /// <summary>
        /// The order templates map one property to each order stage; no collection is used, so
        /// supporting a new stage means adding a property here.
        /// </summary>
        private string orderUnOperator = string.Empty;

        /// <summary>
        /// 订单未处理
        /// </summary>
        public string OrderUnOperator
        {
            get { return orderUnOperator; }
            set { orderUnOperator = value; }
        }

        private string orderWaitePayDollor = string.Empty;

        /// <summary>
        /// 订单等待付款
        /// </summary>
        public string OrderWaitePayDollor
        {
            get { return orderWaitePayDollor; }
            set { orderWaitePayDollor = value; }
        }

        private string orderWaiteFH = string.Empty;

        /// <summary>
        /// 订单等待发货
        /// </summary>
        public string OrderWaiteFH
        {
            get { return orderWaiteFH; }
            set { orderWaiteFH = value; }
        }

        /// <summary>
        /// Waiting for completion and completed are distinct: OrderWaiteComplate covers the pending
        /// state and OrderComplate the finished one.
        /// </summary>
        private string orderWaiteComplate = string.Empty;

        /// <summary>
        /// 订单等待完成
        /// </summary>
        public string OrderWaiteComplate
        {
            get { return orderWaiteComplate; }
            set { orderWaiteComplate = value; }
        }

        /// <summary>
        /// Returned and voided orders have their own templates, ReturnOrder and OrderDisuse,
        /// separate from the normal completion path.
        /// </summary>
        private string returnOrder = string.Empty;

        /// <summary>
        /// 退单
        /// </summary>
        public string ReturnOrder
        {
            get { return returnOrder; }
            set { returnOrder = value; }
        }

        private string orderComplate = string.Empty;

        /// <summary>
        /// 订单完成
        /// </summary>
        public string OrderComplate
        {
            get { return orderComplate; }
            set { orderComplate = value; }
        }

        private string orderDisuse = string.Empty;

        /// <summary>
        /// 订单作废
        /// </summary>
        public string OrderDisuse
        {
            get { return orderDisuse; }
            set { orderDisuse = value; }
        }
    }
}
