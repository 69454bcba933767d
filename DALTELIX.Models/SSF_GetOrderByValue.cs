/*
 * Supplies the sort controls for a product list template. The wrapper exposes an
 * SSF_GetOrderByNeedValue as INeedValue, created with the instance. That class holds a link and an
 * image for each of three sort keys: sales, price and listing date.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 排序链接需要的值
    /// </summary>
    public class SSF_GetOrderByValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 排序链接与排序图片
        /// </summary>
        public SSF_GetOrderByNeedValue INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetOrderByNeedValue iNeedValue = new SSF_GetOrderByNeedValue();
    }

    /// <summary>
    /// 排序链接与排序图片
    /// </summary>
    public class SSF_GetOrderByNeedValue
    {
        /// <summary>
        /// 按销量排序的链接
        /// </summary>
        public string OrderBySellHot
        {
            get { return orderBySellHot; }
            set { orderBySellHot = value; }
        }
        /// <summary>
        /// Each sort key has a link string and an image string kept as a pair. All six start empty,
        /// so an unset control gives empty strings.
        /// </summary>
        private string orderBySellHot = string.Empty;

        /// <summary>
        /// 按销量排序的图片
        /// </summary>
        public string OrderSellHotImg
        {
            get { return orderSellHotImg; }
            set { orderSellHotImg = value; }
        }
        /// <summary>
        /// This image property is named OrderSellHotImg, without the By used in the other names, so
        /// match the spelling exactly when binding to it.
        /// </summary>
        private string orderSellHotImg = string.Empty;

        /// <summary>
        /// 按价格排序的链接
        /// </summary>
        public string OrderByPrice
        {
            get { return orderByPrice; }
            set { orderByPrice = value; }
        }
        private string orderByPrice = string.Empty;

        /// <summary>
        /// 按价格排序的图片
        /// </summary>
        public string OrderByPriceImg
        {
            get { return orderByPriceImg; }
            set { orderByPriceImg = value; }
        }
        private string orderByPriceImg = string.Empty;

        /// <summary>
        /// 按上架时间排序的链接
        /// </summary>
        public string OrderByAddDate
        {
            get { return orderByAddDate; }
            set { orderByAddDate = value; }
        }
        private string orderByAddDate = string.Empty;

        /// <summary>
        /// 按上架时间排序的图片
        /// </summary>
        public string OrderByAddDateImg
        {
            get { return orderByAddDateImg; }
            set { orderByAddDateImg = value; }
        }
        private string orderByAddDateImg = string.Empty;
    }
}
