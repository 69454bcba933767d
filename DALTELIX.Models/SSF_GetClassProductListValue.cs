/*
 * Gathers what a category product-list page needs into one object. The outer class exposes it as
 * INeedValue on SSF_TempleteGeValue, and the inner class holds the products, layout and paging
 * settings, price display type, default attributes and site settings. Every reference member is
 * created at construction, so a new instance has empty lists and default objects instead of nulls.
 * Each setter simply replaces the member.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 分类商品列表页面需要的值
    /// </summary>
    public class SSF_GetClassProductListValue : SSF_TempleteGeValue
    {
        /// <summary>
        /// 分类商品列表页面需要的值
        /// </summary>
        public SSF_GetClassProductListNeedValue INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        /// <summary>
        /// Created together with the wrapper, so INeedValue can be filled without a null check.
        /// </summary>
        private SSF_GetClassProductListNeedValue iNeedValue = new SSF_GetClassProductListNeedValue();
    }

    /// <summary>
    /// 分类商品列表页面需要的值
    /// </summary>
    public class SSF_GetClassProductListNeedValue
    {
        /// <summary>
        /// 商品列表
        /// </summary>
        public List<SSF_Product> Prolist
        {
            get { return prolist; }
            set { prolist = value; }
        }
        private List<SSF_Product> prolist = new List<SSF_Product>();

        /// <summary>
        /// 每行显示方式
        /// </summary>
        public int Inlin
        {
            get { return inlin; }
            set { inlin = value; }
        }
        /// <summary>
        /// Starts at 0, and this class attaches no meaning to particular values.
        /// </summary>
        private int inlin = 0;

        /// <summary>
        /// 每页商品数
        /// </summary>
        public int PCount
        {
            get { return pCount; }
            set { pCount = value; }
        }
        /// <summary>
        /// Zero until set. It is separate from SSF_Config.PCount, and nothing here copies one into
        /// the other.
        /// </summary>
        private int pCount = 0;

        /// <summary>
        /// 显示方式编号
        /// </summary>
        public string Num
        {
            get { return num; }
            set { num = value; }
        }
        /// <summary>
        /// Num, Isdisplay, Isdisplays, Isshow and ClassNum are all strings, including the numbering
        /// ones, and each starts empty.
        /// </summary>
        private string num = string.Empty;

        /// <summary>
        /// 第一种列表的样式
        /// </summary>
        public string Isdisplay
        {
            get { return isdisplay; }
            set { isdisplay = value; }
        }
        private string isdisplay = string.Empty;

        /// <summary>
        /// 第二种列表的样式
        /// </summary>
        public string Isdisplays
        {
            get { return isdisplays; }
            set { isdisplays = value; }
        }
        private string isdisplays = string.Empty;

        /// <summary>
        /// 显示方式标记
        /// </summary>
        public string Isshow
        {
            get { return isshow; }
            set { isshow = value; }
        }
        private string isshow = string.Empty;

        /// <summary>
        /// 列表样式编号
        /// </summary>
        public string ClassNum
        {
            get { return classNum; }
            set { classNum = value; }
        }
        private string classNum = string.Empty;

        /// <summary>
        /// 价格显示类型
        /// </summary>
        public SSF_ShowPriceType Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// Built along with the instance, so Type is not null unless a caller assigns null.
        /// </summary>
        private SSF_ShowPriceType type = new SSF_ShowPriceType();

        /// <summary>
        /// 默认属性列表
        /// </summary>
        public List<SSF_Attribute> DefAttribute
        {
            get { return defAttribute; }
            set { defAttribute = value; }
        }
        private List<SSF_Attribute> defAttribute = new List<SSF_Attribute>();

        /// <summary>
        /// 网站设置
        /// </summary>
        public SSF_Set Set
        {
            get { return set; }
            set { set = value; }
        }
        /// <summary>
        /// A new SSF_Set is built for every instance, even when the caller replaces it afterwards.
        /// </summary>
        private SSF_Set set = new SSF_Set();
    }
}
