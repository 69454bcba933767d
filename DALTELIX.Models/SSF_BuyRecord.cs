/*
 * Records how many units of one product a user bought and at what price. It is a serializable
 * object of get/set properties with no logic; the user key is a string and the product key is an
 * int.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品已购买数量类
    /// </summary>
    [Serializable]
    public class SSF_BuyRecord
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

        private string userId = string.Empty;
        /// <summary>
        /// 用户Id
        /// </summary>
        public string UserId
        {
            get { return userId; }
            set { userId = value; }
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

        /// <summary>
        /// Decimal keeps the price exact in base ten. No total is computed here, so price times
        /// BuyCount is not formed by this class.
        /// </summary>
        private decimal proPrice;
        /// <summary>
        /// 价格
        /// </summary>
        public decimal ProPrice
        {
            get { return proPrice; }
            set { proPrice = value; }
        }


        private int buyCount;
        /// <summary>
        /// 购买数量
        /// </summary>
        public int BuyCount
        {
            get { return buyCount; }
            set { buyCount = value; }
        }

        /// <summary>
        /// Set to local DateTime.Now when the object is constructed. An instance built to load an
        /// existing row keeps the construction time until this property is overwritten.
        /// </summary>
        private DateTime addDate = DateTime.Now;
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

    }

}
