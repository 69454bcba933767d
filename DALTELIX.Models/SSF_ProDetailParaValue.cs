/*
 * Links a product to one detail parameter and carries that parameter's text value; the two Ids are
 * plain integers with no checks, and a new instance starts with both at zero.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品详细参数值类
    /// </summary>
    [Serializable]
    public class SSF_ProDetailParaValue
    {
        private int id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private int proId;
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        private int proDetailParaId;
        /// <summary>
        /// 详细参数Id
        /// </summary>
        public int ProDetailParaId
        {
            get { return proDetailParaId; }
            set { proDetailParaId = value; }
        }

        /// <summary>
        /// Defaults to string.Empty, so an unset value reads as empty text rather than null unless
        /// a caller assigns null.
        /// </summary>
        private string proDetailParaValue = string.Empty;
        /// <summary>
        /// 详细参数值
        /// </summary>
        public string ProDetailParaValue
        {
            get { return proDetailParaValue; }
            set { proDetailParaValue = value; }
        }
    }
}
