/*
 * Holds one shipping-fee template: a name, plus first-weight and additional-weight amounts with
 * their fees, all as decimals. It is declared in the SSF_Model namespace, not DALTELIX.Models, so
 * code that uses it needs that namespace. No fee is calculated here; the four numbers are stored
 * as given.
 */
using System;

namespace SSF_Model
{
    /// <summary>
    /// 运费模板类
    /// </summary>
    [Serializable]
    public class SSF_PostTemplate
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

        private string name = string.Empty;

        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Decimal values default to 0, and negative values are not rejected.
        /// </summary>
        private decimal smallerThan;

        /// <summary>
        /// 首重
        /// </summary>
        public decimal SmallerThan
        {
            get { return smallerThan; }
            set { smallerThan = value; }
        }

        private decimal sTMoney;

        /// <summary>
        /// 首重费用
        /// </summary>
        public decimal STMoney
        {
            get { return sTMoney; }
            set { sTMoney = value; }
        }

        private decimal greaterThan;

        /// <summary>
        /// 续重
        /// </summary>
        public decimal GreaterThan
        {
            get { return greaterThan; }
            set { greaterThan = value; }
        }

        private decimal greaterMoney;

        /// <summary>
        /// 续重费用
        /// </summary>
        public decimal GreaterMoney
        {
            get { return greaterMoney; }
            set { greaterMoney = value; }
        }
    }
}
