/*
 * Carries the data a brand-category list page needs. The template base class wraps an
 * SSF_GetBrandClassListNeedValues holder, which bundles a brand list with two link strings
 * attached to images. Every member starts non-null, so a page can render from a new instance
 * before anything is filled in.
 */
using System.Collections.Generic;

namespace DALTELIX.Models
{
    public class SSF_GetBrandClassListValues:SSF_TempleteGeValue
    {
        /// <summary>
        /// 品牌类别列表的页面需要数据
        /// </summary>
        public SSF_GetBrandClassListNeedValues INeedValue
        {
            get { return iNeedValue; }
            set { iNeedValue = value; }
        }
        private SSF_GetBrandClassListNeedValues iNeedValue=new SSF_GetBrandClassListNeedValues();
    }

    public class SSF_GetBrandClassListNeedValues
    {
        /// <summary>
        /// 在图片上加入链接 该链接为点击图片要访问的链接
        /// </summary>
        public string BrandproUrl
        {
            get { return brandproUrl; }
            set { brandproUrl = value; }
        }
        private string brandproUrl = string.Empty;

        /// <summary>
        ///  列表数据
        /// </summary>
        public List<SSF_Brand> Brandlist
        {
            get { return brandlist; }
            set { brandlist = value; }
        }
        private List<SSF_Brand> brandlist = new List<SSF_Brand>();

        /// <summary>
        /// 在图片上加入链接 该链接有最后一个字符,可以以此字符来确定要链接返回品牌大全或者类别大全的链接
        /// </summary>
        public string Brandpro
        {
            get { return brandpro; }
            set { brandpro = value; }
        }
        /// <summary>
        /// Brandpro starts as an empty string, so any code that reads its last character must
        /// handle the zero-length case.
        /// </summary>
        private string brandpro=string.Empty;
    

    }
}
