/*
 * Holds the full settings of one product category as plain get/set properties: its name and
 * parent, keyword and description text, several image and banner strings, and three ad slots (long
 * bar, short bar and vertical bar). Each slot has an int type, an int Id, a link and a picture. It
 * also holds display options such as items per row, image sizes and which filters are enabled.
 * Nothing is computed or validated; strings start empty and ints start at zero. Serialization
 * captures the private fields by name.
 */
using System;

namespace DALTELIX.Models
{
    /// <summary>
    /// 商品栏目类
    /// </summary>
    [Serializable]
    public class SSF_ProClass
    {
        private int id;

        /// <summary>
        /// 栏目Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string className = string.Empty;

        /// <summary>
        /// 栏目名称
        /// </summary>
        public string ClassName
        {
            get { return className; }
            set { className = value; }
        }

        /// <summary>
        /// A new instance has Begl 0, so it is top-level until a parent Id is set; no check stops
        /// Begl from naming the category's own Id.
        /// </summary>
        private int begl;

        /// <summary>
        /// 上级栏目Id（0为顶级栏目）
        /// </summary>
        public int Begl
        {
            get { return begl; }
            set { begl = value; }
        }

        /// <summary>
        /// An int key that defaults to 0; no type is looked up here.
        /// </summary>
        private int kindId;

        /// <summary>
        /// 栏目类型Id
        /// </summary>
        public int KindId
        {
            get { return kindId; }
            set { kindId = value; }
        }

        /// <summary>
        /// Stored only; this class does not sort by it.
        /// </summary>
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
        /// Held as one string; no separator between keywords is parsed here.
        /// </summary>
        private string keyword = string.Empty;

        /// <summary>
        /// 关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        private string description = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Free text, empty until set.
        /// </summary>
        private string trait = string.Empty;

        /// <summary>
        /// 栏目特征
        /// </summary>
        public string Trait
        {
            get { return trait; }
            set { trait = value; }
        }

        /// <summary>
        /// FY_Big and FY_Small hold strings only; the size fields BWidth/BHeight and SWidth/SHeight
        /// are separate ints and are not applied to them here.
        /// </summary>
        private string fY_Big = string.Empty;

        /// <summary>
        /// 大图
        /// </summary>
        public string FY_Big
        {
            get { return fY_Big; }
            set { fY_Big = value; }
        }

        private string fY_Small = string.Empty;

        /// <summary>
        /// 小图
        /// </summary>
        public string FY_Small
        {
            get { return fY_Small; }
            set { fY_Small = value; }
        }

        /// <summary>
        /// HT_Long and HT_Short are plain strings, separate from the SHT_Long and SHT_Short groups
        /// below; nothing keeps the two sets consistent.
        /// </summary>
        private string hT_Long = string.Empty;

        /// <summary>
        /// 长横条广告
        /// </summary>
        public string HT_Long
        {
            get { return hT_Long; }
            set { hT_Long = value; }
        }

        private string hT_Short = string.Empty;

        /// <summary>
        /// 短横条广告
        /// </summary>
        public string HT_Short
        {
            get { return hT_Short; }
            set { hT_Short = value; }
        }

        /// <summary>
        /// QC is a string that defaults to empty; nothing else in the class reads it.
        /// </summary>
        private string qC = string.Empty;

        /// <summary>
        /// QC
        /// </summary>
        public string QC
        {
            get { return qC; }
            set { qC = value; }
        }

        /// <summary>
        /// ZT is likewise a string, stored apart from the SZT group.
        /// </summary>
        private string zT = string.Empty;

        /// <summary>
        /// 专题
        /// </summary>
        public string ZT
        {
            get { return zT; }
            set { zT = value; }
        }

        /// <summary>
        /// Starts the long-bar group of four fields: type, Id, link and picture. The class does not
        /// tie the int type to the Id, link or picture; all four are set independently.
        /// </summary>
        private int sHT_LongType;

        /// <summary>
        /// 长横条类型
        /// </summary>
        public int SHT_LongType
        {
            get { return sHT_LongType; }
            set { sHT_LongType = value; }
        }

        /// <summary>
        /// Defaults to 0, which is also what an unset Id reads as.
        /// </summary>
        private int sHT_LongId;

        /// <summary>
        /// 长横条Id
        /// </summary>
        public int SHT_LongId
        {
            get { return sHT_LongId; }
            set { sHT_LongId = value; }
        }

        /// <summary>
        /// The link and picture strings default to empty, so an unset slot returns an empty string
        /// rather than null.
        /// </summary>
        private string sHT_LongLink = string.Empty;

        /// <summary>
        /// 长横条链接
        /// </summary>
        public string SHT_LongLink
        {
            get { return sHT_LongLink; }
            set { sHT_LongLink = value; }
        }

        private string sHT_LongLinkPic = string.Empty;

        /// <summary>
        /// 长横条图片
        /// </summary>
        public string SHT_LongLinkPic
        {
            get { return sHT_LongLinkPic; }
            set { sHT_LongLinkPic = value; }
        }

        /// <summary>
        /// The short-bar group mirrors the long-bar group, with the same four fields and the same
        /// defaults.
        /// </summary>
        private int sHT_ShortType;

        /// <summary>
        /// 短横条类型
        /// </summary>
        public int SHT_ShortType
        {
            get { return sHT_ShortType; }
            set { sHT_ShortType = value; }
        }

        private int sHT_ShortId;

        /// <summary>
        /// 短横条Id
        /// </summary>
        public int SHT_ShortId
        {
            get { return sHT_ShortId; }
            set { sHT_ShortId = value; }
        }

        private string sHT_ShortLink = string.Empty;

        /// <summary>
        /// 短横条链接
        /// </summary>
        public string SHT_ShortLink
        {
            get { return sHT_ShortLink; }
            set { sHT_ShortLink = value; }
        }

        private string sHT_ShortLinkPic = string.Empty;

        /// <summary>
        /// 短横条图片
        /// </summary>
        public string SHT_ShortLinkPic
        {
            get { return sHT_ShortLinkPic; }
            set { sHT_ShortLinkPic = value; }
        }

        /// <summary>
        /// The vertical-bar group uses the SZT prefix but follows the same pattern of type, Id,
        /// link and picture.
        /// </summary>
        private int sZTType;

        /// <summary>
        /// 竖条类型
        /// </summary>
        public int SZTType
        {
            get { return sZTType; }
            set { sZTType = value; }
        }

        private int sZTId;

        /// <summary>
        /// 竖条Id
        /// </summary>
        public int SZTId
        {
            get { return sZTId; }
            set { sZTId = value; }
        }

        private string sZTLink = string.Empty;

        /// <summary>
        /// 竖条链接
        /// </summary>
        public string SZTLink
        {
            get { return sZTLink; }
            set { sZTLink = value; }
        }

        private string sZTLinkPic = string.Empty;

        /// <summary>
        /// 竖条图片
        /// </summary>
        public string SZTLinkPic
        {
            get { return sZTLinkPic; }
            set { sZTLinkPic = value; }
        }

        /// <summary>
        /// An int flag that defaults to 0, so a new category is not 1 (shown) until it is set.
        /// </summary>
        private int show;

        /// <summary>
        /// 是否显示（1显示）
        /// </summary>
        public int Show
        {
            get { return show; }
            set { show = value; }
        }

        /// <summary>
        /// Defaults to 0; no minimum is enforced here.
        /// </summary>
        private int onelineNum;

        /// <summary>
        /// 每行显示数量
        /// </summary>
        public int OnelineNum
        {
            get { return onelineNum; }
            set { onelineNum = value; }
        }

        /// <summary>
        /// The three IsEnable flags are separate ints that default to 0; none of them is checked
        /// against the others.
        /// </summary>
        private int isEnableOther;

        /// <summary>
        /// 是否启用其他分类
        /// </summary>
        public int IsEnableOther
        {
            get { return isEnableOther; }
            set { isEnableOther = value; }
        }

        private int isEnableBrand;

        /// <summary>
        /// 是否启用品牌
        /// </summary>
        public int IsEnableBrand
        {
            get { return isEnableBrand; }
            set { isEnableBrand = value; }
        }

        /// <summary>
        /// Only an int flag; no price boundaries are stored in this class.
        /// </summary>
        private int isEnablePriceBand;

        /// <summary>
        /// 是否启用价格段
        /// </summary>
        public int IsEnablePriceBand
        {
            get { return isEnablePriceBand; }
            set { isEnablePriceBand = value; }
        }

        /// <summary>
        /// An int code with a default of 0; its values are not defined in this class.
        /// </summary>
        private int showType;

        /// <summary>
        /// 显示方式
        /// </summary>
        public int ShowType
        {
            get { return showType; }
            set { showType = value; }
        }

        /// <summary>
        /// The four size fields are ints that default to 0, so a new category has zero-sized image
        /// settings until they are set.
        /// </summary>
        private int sWidth;

        /// <summary>
        /// 小图宽
        /// </summary>
        public int SWidth
        {
            get { return sWidth; }
            set { sWidth = value; }
        }

        private int sHeight;

        /// <summary>
        /// 小图高
        /// </summary>
        public int SHeight
        {
            get { return sHeight; }
            set { sHeight = value; }
        }

        private int bWidth;

        /// <summary>
        /// 大图宽
        /// </summary>
        public int BWidth
        {
            get { return bWidth; }
            set { bWidth = value; }
        }

        private int bHeight;

        /// <summary>
        /// 大图高
        /// </summary>
        public int BHeight
        {
            get { return bHeight; }
            set { bHeight = value; }
        }

        /// <summary>
        /// An int count that this class never updates itself; it holds whatever the caller assigns,
        /// and 0 by default.
        /// </summary>
        private int pCount;

        /// <summary>
        /// 商品数量
        /// </summary>
        public int PCount
        {
            get { return pCount; }
            set { pCount = value; }
        }
    }
}
