/*
 * Bundles the inputs a template tag needs into one object: category, product, news and config
 * entities, sort direction, count, page index, separator, several ids, a product id list, a jump
 * condition and page text. Every reference field is created at construction, so no getter returns
 * null until a setter assigns null. SSF_GetIntValue extends this class with an integer result.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 模板参数类
    /// </summary>
    public class SSF_TempleteParamter
    {
        /// <summary>
        /// Building one parameter object therefore also builds an SSF_ProClass, an SSF_Config, an
        /// SSF_Product and an SSF_New instance.
        /// </summary>
        private SSF_ProClass proClass = new SSF_ProClass();

        /// <summary>
        /// 商品类别
        /// </summary>
        public SSF_ProClass ProClass
        {
            get { return proClass; }
            set { proClass = value; }
        }

        /// <summary>
        /// Defaults to 0, which the summary maps to descending order.
        /// </summary>
        private int desc = 0;

        /// <summary>
        /// 是否降序 0为降序,1为升序
        /// </summary>
        public int Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// Per the summary, its meaning changes with context, but the class keeps one int for all
        /// cases.
        /// </summary>
        private int showCnt = 0; //显示数量

        /// <summary>
        /// 显示数量,当周年时显示年份,当月份时显示月份
        /// </summary>
        public int ShowCnt
        {
            get { return showCnt; }
            set { showCnt = value; }
        }

        /// <summary>
        /// Starts at 0. Whether paging counts from zero or from one is not fixed here.
        /// </summary>
        private int pageIndex = 0;

        /// <summary>
        /// 分页索引
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }


        private string fG = string.Empty;

        /// <summary>
        /// 分割符
        /// </summary>
        public string FG
        {
            get { return fG; }
            set { fG = value; }
        }

        private int brandId = 0;

        /// <summary>
        /// 品牌Id
        /// </summary>
        public int BrandId
        {
            get { return brandId; }
            set { brandId = value; }
        }

        private SSF_Config scf = new SSF_Config();

        /// <summary>
        /// 配置实体
        /// </summary>
        public SSF_Config Scf
        {
            get { return scf; }
            set { scf = value; }
        }

        private SSF_Product product = new SSF_Product();

        /// <summary>
        /// 商品实体
        /// </summary>
        public SSF_Product Product
        {
            get { return product; }
            set { product = value; }
        }

        private int proId = 0;

        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProId
        {
            get { return proId; }
            set { proId = value; }
        }

        private int helpId = 0;

        /// <summary>
        /// 帮助Id
        /// </summary>
        public int HelpId
        {
            get { return helpId; }
            set { helpId = value; }
        }

        private SSF_New news = new SSF_New();

        /// <summary>
        /// 新闻实体
        /// </summary>
        public SSF_New News
        {
            get { return news; }
            set { news = value; }
        }

        private int newsTypeId = 0;
        /// <summary>
        /// 新闻分类Id
        /// </summary>
        public int NewsTypeId
        {
            get { return newsTypeId; }
            set { newsTypeId = value; }
        }

        /// <summary>
        /// Holds ids as strings, while ProId is an int.
        /// </summary>
        private List<string> proIdList = new List<string>();

        /// <summary>
        /// 产品Id列表
        /// </summary>
        public List<string> ProIdList
        {
            get { return proIdList; }
            set { proIdList = value; }
        }

        /// <summary>
        /// An int condition with default 0. The summary gives 1 as a value that triggers a jump.
        /// </summary>
        private int to = 0; //跳转条件

        /// <summary>
        /// 列如:如果to等于1的时候跳转
        /// </summary>
        public int To
        {
            get { return to; }
            set { to = value; }
        }

        /// <summary>
        /// Page text that defaults to empty.
        /// </summary>
        private string pageInfo = string.Empty;

        /// <summary>
        /// 分页信息
        /// </summary>
        public string PageInfo
        {
            get { return pageInfo; }
            set { pageInfo = value; }
        }
    }
}
