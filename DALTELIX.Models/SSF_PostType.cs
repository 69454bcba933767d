/*
 * Defines one delivery method with a two-band weight fee: one fee for weights below one threshold
 * and another for weights above a second threshold. It also holds enabled, scope, nationwide and
 * default settings. No fee is computed here, and nothing requires SmallerThan and GreaterThan to
 * meet or to be in order.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 配送方式实体类
    /// </summary>
    [Serializable]
    public class SSF_PostType
    {
        private int id;

        /// <summary>
        /// 配送方式Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string typeName=string.Empty;

        /// <summary>
        /// 配送方式名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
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

        /// <summary>
        /// Per the summaries, with SmallerThan 5 and STMoney 10, a weight under 5 maps to a fee of
        /// 10. The comparison itself is not in this class.
        /// </summary>
        private decimal smallerThan;

        /// <summary>
        /// 小于
        /// </summary>
        public decimal SmallerThan
        {
            get { return smallerThan; }
            set { smallerThan = value; }
        }

        private decimal sTMoney;

        /// <summary>
        /// 小于该重量时所用运费
        /// </summary>
        public decimal STMoney
        {
            get { return sTMoney; }
            set { sTMoney = value; }
        }

        /// <summary>
        /// Not tied to SmallerThan, so a gap or an overlap between the two thresholds is possible.
        /// </summary>
        private decimal greaterThan;

        /// <summary>
        /// 大于
        /// </summary>
        public decimal GreaterThan
        {
            get { return greaterThan; }
            set { greaterThan = value; }
        }

        private decimal greaterMoney ;
        /// <summary>
        /// 大于该重量时所用运费
        /// </summary>
        public decimal GreaterMoney
        {
            get { return greaterMoney; }
            set { greaterMoney = value; }
        }

        private int show;

        /// <summary>
        /// 是否启用
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }

        /// <summary>
        /// A comma-separated list of ids held as one string. Splitting and matching are not done
        /// here. Empty by default.
        /// </summary>
        private string scope = string.Empty;

        /// <summary>
        /// 指定地区用户，特定地区可配送(格式为:地区Id逗号隔开)
        /// </summary>
        public string Scope
        {
            get { return scope; }
            set { scope = value; }
        }

        private int isUnify;

        /// <summary>
        /// 全国统一(0表示分区,1表示全国统一)
        /// </summary>
        public int IsUnify
        {
            get { return isUnify; }
            set { isUnify = value; }
        }

        /// <summary>
        /// A string, unlike the int flags around it, so code must compare it as text.
        /// </summary>
        private string isDefault=string.Empty;

        /// <summary>
        /// 是否默认
        /// </summary>
        public string IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
    }
}
