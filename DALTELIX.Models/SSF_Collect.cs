/*
 * Represents one product a user has collected, keyed by a string user id and a string product
 * number, with a timestamp. The class only holds these values.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品收藏类
    /// </summary>
    [Serializable]
    public class SSF_Collect
    {
        private int id;

        /// <summary>
        /// 商品Id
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

        private string proNumber = string.Empty;

        /// <summary>
        /// 商品商品
        /// </summary>
        public string ProNumber
        {
            get { return proNumber; }
            set { proNumber = value; }
        }

        /// <summary>
        /// Defaults to the local time of construction through DateTime.Now, not the time the item
        /// is saved.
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
