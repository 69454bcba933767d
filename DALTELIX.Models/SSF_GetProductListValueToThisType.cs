/*
 * Packages the product list for one kind of product group, such as new or hot items, together with
 * that group's heading and link. Templates reach it through INeedValue on an SSF_TempleteGeValue
 * subclass, and the inner object is created with each instance.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    /// <summary>
    /// 按类型(新品、热卖等)取商品列表需要的值
    /// </summary>
    public class SSF_GetProductListValueToThisType : SSF_TempleteGeValue
    {
        /// <summary>
        /// 商品列表及其栏目标题、链接
        /// </summary>
        public SSF_GetProductListNeedValueToThisType INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetProductListNeedValueToThisType iNeedValue = new SSF_GetProductListNeedValueToThisType();
    }

    /// <summary>
    /// 商品列表及其栏目标题、链接
    /// </summary>
    public class SSF_GetProductListNeedValueToThisType
    {
        /// <summary>
        /// 商品列表
        /// </summary>
        public List<SSF_Product> Product
        {
            get { return product; }
            set { product = value; }
        }
        /// <summary>
        /// The product list, title and link all start initialised, so a group with no products
        /// holds an empty list and empty strings rather than null.
        /// </summary>
        private List<SSF_Product> product = new List<SSF_Product>();

        /// <summary>
        /// 栏目标题
        /// </summary>
        public string TitleName
        {
            get { return titleName; }
            set { titleName = value; }
        }
        private string titleName = string.Empty;

        /// <summary>
        /// 栏目链接
        /// </summary>
        public string ToolUrl
        {
            get { return toolUrl; }
            set { toolUrl = value; }
        }
        private string toolUrl = string.Empty;
    }
}
