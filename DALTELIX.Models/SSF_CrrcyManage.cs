/*
 * Holds one currency that the shop manages: its name, symbol, exchange rate and default flag,
 * linked to a currency entry through CrrcyId. Like the other models, it is a serializable holder
 * with pass-through setters.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 币种管理类
    /// </summary>
    [Serializable]
    public class SSF_CrrcyManage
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

        private string crrcyName = string.Empty;

        /// <summary>
        /// 币种名称
        /// </summary>
        public string CrrcyName
        {
            get { return crrcyName; }
            set { crrcyName = value; }
        }

        private int crrcyId;

        /// <summary>
        /// 币种Id
        /// </summary>
        public int CrrcyId
        {
            get { return crrcyId; }
            set { crrcyId = value; }
        }

        private string crrcySign = string.Empty;

        /// <summary>
        /// 币种符号
        /// </summary>
        public string CrrcySign
        {
            get { return crrcySign; }
            set { crrcySign = value; }
        }

        /// <summary>
        /// Kept as a decimal so rates stay exact. It defaults to 0, and nothing here stops a zero
        /// or negative rate from being stored.
        /// </summary>
        private decimal exchangeRate;

        /// <summary>
        /// 汇率
        /// </summary>
        public decimal ExchangeRate
        {
            get { return exchangeRate; }
            set { exchangeRate = value; }
        }

        /// <summary>
        /// An int flag that defaults to 0. Keeping a single default across all entries is not
        /// handled by this class.
        /// </summary>
        private int isDefault;

        /// <summary>
        /// 是否默认
        /// </summary>
        public int IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
    }
}
