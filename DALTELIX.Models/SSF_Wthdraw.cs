/*
 * Records one withdrawal request from a user: amount, review flag, rule text, remark, account type
 * and number, payee, bank and request time. It holds values only. No amount rule from Requirement
 * is checked, and no review state changes here.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 用户提现类
    /// </summary>
    [Serializable]
    public class SSF_Wthdraw
    {
        private int id;
        /// <summary>
        /// 提现编号
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string userId=string.Empty;
        /// <summary>
        /// 提现用户编号
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        /// <summary>
        /// Decimal, so an amount such as 100.50 stays exact. Zero or negative amounts are not
        /// rejected here.
        /// </summary>
        private decimal money ;
        /// <summary>
        /// 提现金额
        /// </summary>
        public decimal Money
        {
            get { return money; }
            set { money = value; }
        }

        /// <summary>
        /// Int flag, 0 until set.
        /// </summary>
        private int isVerify;
        /// <summary>
        /// 是否审核
        /// </summary>
        public int IsVerify
        {
            get { return isVerify; }
            set { isVerify = value; }
        }

        private string requirement = string.Empty;
        /// <summary>
        /// 要求(提现要求过规则，如提现金额大于100元)
        /// </summary>
        public string Requirement
        {
            get { return requirement; }
            set { requirement = value; }
        }

        /// <summary>
        /// One field serves both uses, and nothing here records which use applies.
        /// </summary>
        private string remark=string.Empty;
        /// <summary>
        /// 备注/或审核未通过原因
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// Defaults to 0, which is none of the three listed codes, so an unset request has no
        /// account type.
        /// </summary>
        private int payType ;
        /// <summary>
        /// 账号类型1为支付宝，2为银行卡,3为微信
        /// </summary>
        public int PayType
        {
            get { return payType; }
            set { payType = value; }
        }

        private string accountNum=string.Empty;
        /// <summary>
        /// 支付账户名
        /// </summary>
        public string AccountNum
        {
            get { return accountNum; }
            set { accountNum = value; }
        }

        private string payee = string.Empty;
        /// <summary>
        /// 收款人姓名
        /// </summary>
        public string Payee
        {
            get { return payee; }
            set { payee = value; }
        }

        /// <summary>
        /// Empty by default.
        /// </summary>
        private string bankName=string.Empty;
        /// <summary>
        /// 收款人银行
        /// </summary>
        public string BankName
        {
            get { return bankName; }
            set { bankName = value; }
        }

        /// <summary>
        /// Local DateTime.Now at construction.
        /// </summary>
        private DateTime addDate=DateTime.Now;
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

    }
}
