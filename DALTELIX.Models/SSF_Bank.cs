/*
 * Serializable entry for a bank account that receives remittances: bank name, card number, payee,
 * an on/off flag and a sort key. Each field sits in a plain backing field that the setters
 * overwrite without checks.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 银行汇款账户类
    /// </summary>
    [Serializable]
    public class SSF_Bank
    {
        private int id;

        /// <summary>
        /// 编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string bankName = string.Empty;

        /// <summary>
        /// 银行名称
        /// </summary>
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        /// <summary>
        /// The card number is stored as a string, so leading zeros and long digit runs are kept,
        /// which an integer type would lose or overflow.
        /// </summary>
        private string bankCardId = string.Empty;

        /// <summary>
        /// 银行卡号
        /// </summary>
        public string BankCardId
        {
            get { return bankCardId; }
            set { bankCardId = value; }
        }

        /// <summary>
        /// This flag is an int rather than a bool. It is 0 on a new instance, and the setter
        /// accepts any integer.
        /// </summary>
        private int isOn;

        /// <summary>
        /// 是否启用
        /// </summary>
        public int IsOn
        {
            get { return isOn; }
            set { isOn = value; }
        }

        private int orderId;

        /// <summary>
        /// 排序
        /// </summary>
        public int OrderId
        {
            get { return orderId; }
            set { orderId = value; }
        }

        private string payee = string.Empty;

        /// <summary>
        /// 收款人
        /// </summary>
        public string Payee
        {
            get { return payee; }
            set { payee = value; }
        }
    }
}
