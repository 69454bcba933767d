/*
 * Gathers everything a product listing page needs into one mutable object: the category, its
 * brands, attributes and standards, the paging links and page-number lists, and the filter state
 * such as class id, price band and brand. No method ties the fields together, since each property
 * only stores a value. Every reference field starts as an empty string or an empty list, so a
 * template can read any member of a new instance without null checks, and integer flags and
 * indexes start at 0.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
	/// <summary>
	/// 页面需要的数据
	/// </summary>
	public class SSF_GetPageNeedValue
	{
        /// <summary>
        /// 类别信息
        /// </summary>
        public SSF_ProClass Proclass
        {
            get { return proclass; }
            set { proclass = value; }
        }
        private SSF_ProClass proclass = new SSF_ProClass();
        /// <summary>
        /// 品牌列表
        /// </summary>
        public List<SSF_Brand> Brand
        {
            get { return brand; }
            set { brand = value; }
        }
        private List<SSF_Brand> brand = new List<SSF_Brand>();
        /// <summary>
        /// 属性列表
        /// </summary>
        public List<SSF_Attribute> Attribute
        {
            get { return attribute; }
            set { attribute = value; }
        }
        private List<SSF_Attribute> attribute = new List<SSF_Attribute>();
        /// <summary>
        /// 规格列表
        /// </summary>
        public List<SSF_Standard> Standard
        {
            get { return standard; }
            set { standard = value; }
        }
        private List<SSF_Standard> standard = new List<SSF_Standard>();
        /// <summary>
        /// 是否生成实体页面
        /// </summary>
        public int IsHtml
        {
            get { return isHtml; }
            set { isHtml = value; }
        }
        /// <summary>
        /// IsHtml is an int rather than a bool even though its summary treats it as a yes/no flag,
        /// and it defaults to 0.
        /// </summary>
        private int isHtml = 0;
        /// <summary>
        /// 产品描述路径
        /// </summary>
        public string DescFolder
        {
            get { return descFolder; }
            set { descFolder = value; }
        }
        private string descFolder = string.Empty;
        /// <summary>
        /// 是否按品牌查找
        /// </summary>
        public int BrandId
        {
            get { return brandId; }
            set { brandId = value; }
        }
        /// <summary>
        /// BrandId is described as whether to search by brand but is typed as an int, and 0 is the
        /// value a new instance reports before any brand is chosen.
        /// </summary>
        private int brandId = 0;
        /// <summary>
        /// 是否按描述查询的产品
        /// </summary>
        public int Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        /// <summary>
        /// Desc is likewise an int that the summary describes as a yes/no condition, and it
        /// defaults to 0.
        /// </summary>
        private int desc = 0;
        /// <summary>
        /// 第一页的链接
        /// </summary>
        public string FirstPage
        {
            get { return firstPage; }
            set { firstPage = value; }
        }
        private string firstPage = string.Empty;
        /// <summary>
        /// 末一页的链接
        /// </summary>
        public string LastPage
        {
            get { return lastPage; }
            set { lastPage = value; }
        }
        private string lastPage = string.Empty;
        /// <summary>
        /// 上一页的链接
        /// </summary>
        public string UpPage
        {
            get { return upPage; }
            set { upPage = value; }
        }
        private string upPage = string.Empty;
        /// <summary>
        /// 正序上一页的链接
        /// </summary>
        public string IsupPage
        {
            get { return isupPage; }
            set { isupPage = value; }
        }
        /// <summary>
        /// IsupPage and IsnextPage are separate strings from UpPage and NextPage, so setting one
        /// link of a pair leaves the other unchanged.
        /// </summary>
        private string isupPage = string.Empty;
        /// <summary>
        /// 下一页链接
        /// </summary>
        public string NextPage
        {
            get { return nextPage; }
            set { nextPage = value; }
        }
        private string nextPage = string.Empty;
        /// <summary>
        /// 此id之后产品
        /// </summary>
        public string IsnextPage
        {
            get { return isnextPage; }
            set { isnextPage = value; }
        }
        private string isnextPage = string.Empty;
        /// <summary>
        /// 排序与查询条件开头
        /// </summary>
        public string AlterInforBegin
        {
            get { return alterInforBegin; }
            set { alterInforBegin = value; }
        }
        private string alterInforBegin = string.Empty;
        /// <summary>
        /// 排序与查询条件末尾
        /// </summary>
        public string AlterInforend
        {
            get { return alterInforend; }
            set { alterInforend = value; }
        }
        /// <summary>
        /// The start and end of the sort and query condition are two independent strings, both
        /// starting empty, and nothing here joins them.
        /// </summary>
        private string alterInforend = string.Empty;
        /// <summary>
        /// 当前排序里面页码个数集合
        /// </summary>
        public List<int> TotalPages
        {
            get { return totalPages; }
            set { totalPages = value; }
        }
        private List<int> totalPages = new List<int>();
        /// <summary>
        /// 页面链接
        /// </summary>
        public string PagesUrl
        {
            get { return pagesUrl; }
            set { pagesUrl = value; }
        }
        private string pagesUrl = string.Empty;
        /// <summary>
        /// 获得页数集合
        /// </summary>
        public List<int> Allpages
        {
            get { return allpages; }
            set { allpages = value; }
        }
        /// <summary>
        /// Allpages and TotalPages are distinct lists, and nothing here derives one from the other
        /// or from PageIndex.
        /// </summary>
        private List<int> allpages = new List<int>();
        /// <summary>
        /// 获得页码显示
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }
        /// <summary>
        /// PageIndex starts at 0, and this class does not check it against the length of Allpages
        /// or TotalPages.
        /// </summary>
        private int pageIndex =0;
        /// <summary>
        /// 获得用户ClassId
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set { classId = value; }
        }
        /// <summary>
        /// ClassId defaults to 0 and is independent of Proclass, so the two can disagree unless the
        /// filler keeps them aligned.
        /// </summary>
        private int classId = 0;
        /// <summary>
        /// 获得用户价格区间
        /// </summary>
        public string PriceBand
        {
            get { return priceBand; }
            set { priceBand = value; }
        }
        
        /// <summary>
        /// PriceBand stores the price range as free text that starts empty, and this class does not
        /// parse it into bounds.
        /// </summary>
        private string priceBand = string.Empty;
        /// <summary>
        /// 获得类别
        /// </summary>
        public string OtherproClass
        {
            get { return otherproClass; }
            set { otherproClass = value; }
        }
        private string otherproClass = string.Empty;
        
	}
}
