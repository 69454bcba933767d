/*
 * Holds the summary of one product in a comparison: picture, name, price, brand and a list of
 * parameter entries. MainPrice is a string, so it can carry formatted text rather than a number.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
    [Serializable]
    public class SSF_ProCompareBefore
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string smallPic = string.Empty; //产品图片

        public string SmallPic
        {
            get { return smallPic; }
            set { smallPic = value; }
        }

        private string proName = string.Empty; //产品名称

        public string ProName
        {
            get { return proName; }
            set { proName = value; }
        }

        private string mainPrice = string.Empty; //商城价

        public string MainPrice
        {
            get { return mainPrice; }
            set { mainPrice = value; }
        }

        private string brandName = string.Empty; //品牌名称

        public string BrandName
        {
            get { return brandName; }
            set { brandName = value; }
        }

        /// <summary>
        /// Starts as an empty list, so items can be added without a null check. The setter can
        /// still replace it with null.
        /// </summary>
        private List<SSF_ProCompareLast> proCompareLast = new List<SSF_ProCompareLast>(); //参数属性组合

        public List<SSF_ProCompareLast> ProCompareLast
        {
            get { return proCompareLast; }
            set { proCompareLast = value; }
        }
    }
}
