/*
 * Carries the data a paged news-list page needs. The template base class wraps an
 * SSF_GetNewsListNeedValues holder, which groups the news items of one page, the current news type
 * and its name, and the paging state: first, last, previous and next links, a page count, a list
 * of page numbers and the current page. Every property is plain storage, and nothing here keeps
 * TotalPage, TotalPages and PageInd consistent, so the code that fills the holder must set them
 * together.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetNewsListValues:SSF_TempleteGeValue
    {
        /// <summary>
        /// 新闻列表页面需要数据
        /// </summary>
        public SSF_GetNewsListNeedValues INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetNewsListNeedValues iNeedValue = new SSF_GetNewsListNeedValues();
    }
    /// <summary>
    /// 新闻列表页面需要数据
    /// </summary>
    public class SSF_GetNewsListNeedValues
    {
        /// <summary>
        /// 详细新闻列表
        /// </summary>
        public List<SSF_New> NewsList
        {
            get { return newsList; }
            set { newsList = value; }
        }
        private List<SSF_New> newsList = new List<SSF_New>();

        /// <summary>
        /// 获得newsnewstype 字符串
        /// </summary>
        public string NewsNewsType
        {
            get { return newsNewsType; }
            set { newsNewsType = value; }
        }
        /// <summary>
        /// NewsNewsType is a raw string kept apart from CurrentNewsType and NewsTypeName, and the
        /// three are not synchronized here.
        /// </summary>
        private string newsNewsType = string.Empty;

        /// <summary>
        /// 第一页链接
        /// </summary>
        public string FirstPage
        {
            get { return firstPage; }
            set { firstPage = value; }
        }
        private string firstPage = string.Empty;

        /// <summary>
        /// 最后页链接
        /// </summary>
        public string LastPage
        {
            get { return lastPage; }
            set { lastPage = value; }
        }
        private string lastPage = string.Empty;

        /// <summary>
        /// 上一页
        /// </summary>
        public string UpPage
        {
            get { return upPage; }
            set { upPage = value; }
        }
        private string upPage = string.Empty;

        /// <summary>
        /// 下一页
        /// </summary>
        public string NextPage
        {
            get { return nextPage; }
            set { nextPage = value; }
        }
        private string nextPage = string.Empty;

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage
        {
            get { return totalPage; }
            set { totalPage = value; }
        }
        /// <summary>
        /// TotalPage is a separate count from the TotalPages list. If TotalPage is set to 5,
        /// TotalPages holds five entries only if the filler adds them, because the two are not
        /// linked.
        /// </summary>
        private int totalPage = 0;

        /// <summary>
        /// 获得totalpage 集合
        /// </summary>
        public List<int> TotalPages
        {
            get { return totalPages; }
            set { totalPages = value; }
        }
        private List<int> totalPages = new List<int>();

        /// <summary>
        /// 页面id
        /// </summary>
        public int PageInd
        {
            get { return pageInd; }
            set { pageInd = value; }
        }
        private int pageInd = 0;

        /// <summary>
        /// 获得当前SSF_NewsType
        /// </summary>
        public SSF_NewsType CurrentNewsType
        {
            get { return currentNewsType; }
            set { currentNewsType = value; }
        }
        /// <summary>
        /// CurrentNewsType defaults to a new SSF_NewsType rather than null, so templates can read
        /// its members before a real type is assigned.
        /// </summary>
        private SSF_NewsType currentNewsType = new SSF_NewsType();

        /// <summary>
        /// 新闻类别名称
        /// </summary>
        public string NewsTypeName
        {
            get { return newsTypeName; }
            set { newsTypeName = value; }
        }
        private string newsTypeName = string.Empty;
    }
}
