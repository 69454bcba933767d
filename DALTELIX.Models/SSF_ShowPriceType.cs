/*
 * Stores six display switches that say whether market, mall and member prices show on list pages
 * and on detail pages. Each is an int with default 0, and nothing limits them to 0 and 1.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 价格显示类
    /// </summary>
    [Serializable]
    public class SSF_ShowPriceType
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

        /// <summary>
        /// The three list-page switches come first, then the three detail-page ones. Each of the
        /// six is read on its own.
        /// </summary>
        private int isShowMarketPriceOfList;

        /// <summary>
        /// 商品列表等页面是否显示市场价格(0不显示,显示)
        /// </summary>
        public int IsShowMarketPriceOfList
        {
            get { return isShowMarketPriceOfList; }
            set { isShowMarketPriceOfList = value; }
        }


        private int isShowMainPriceOfList;

        /// <summary>
        /// 商品列表等页面是否显示商城价格(0不显示,显示)
        /// </summary>
        public int IsShowMainPriceOfList
        {
            get { return isShowMainPriceOfList; }
            set { isShowMainPriceOfList = value; }
        }

        private int isShowMembersPriceOfList;

        /// <summary>
        /// 商品列表等页面是否显会员优惠价(0不显示,显示)
        /// </summary>
        public int IsShowMembersPriceOfList
        {
            get { return isShowMembersPriceOfList; }
            set { isShowMembersPriceOfList = value; }
        }

        /// <summary>
        /// If all six are left at 0, the summaries mean no price is shown on either kind of page.
        /// </summary>
        private int isShowMarketPriceOfDetail;

        /// <summary>
        /// 商品详细页面是否显示市场价格(0不显示,1显示)
        /// </summary>
        public int IsShowMarketPriceOfDetail
        {
            get { return isShowMarketPriceOfDetail; }
            set { isShowMarketPriceOfDetail = value; }
        }

        private int isShowMainPriceOfDetail;

        /// <summary>
        /// 商品详细页面是否显示商城价格(0不显示,1显示)
        /// </summary>
        public int IsShowMainPriceOfDetail
        {
            get { return isShowMainPriceOfDetail; }
            set { isShowMainPriceOfDetail = value; }
        }

        private int isShowMembersPriceOfDetail;

        /// <summary>
        /// 商品详细页面是否显示会员优惠价(0不显示,1显示)
        /// </summary>
        public int IsShowMembersPriceOfDetail
        {
            get { return isShowMembersPriceOfDetail; }
            set { isShowMembersPriceOfDetail = value; }
        }
    }
}
