/*
 * Builds the brand-zone page HTML from a style template. GetBrandListHtml loads the template for
 * style FG and fills the title, header, footer, template path and home-link placeholders, then
 * hands the page to GetBrandList. GetBrandList cuts out the repeating snippet between the
 * BrandList markers, and GetBrandListList expands that snippet once per brand. The site
 * configuration's IsHtml flag decides both the home link and whether brand links point at .aspx
 * pages or at generated .html files.
 */
using System.Collections.Generic;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using System.Linq;
using System;
namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// 【2014版】品牌专区-生成
    /// </summary>
    public static class MakeBrandList
    {
        #region 导航块状样式品牌专区生成
        /// <summary>
        /// 首页导航品牌专区
        /// </summary>
        /// <param name="FG"></param>
        /// <returns></returns>
        public static string GetBrandListHtml(string FG)
        {
            //--------得到当前导航条索引值---------
            List<SSF_NavigateBar> listnav = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            // Looked up by its address so the header can highlight the brand-zone entry among the
            // top-level bars listed above.
            SSF_NavigateBar Nbar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("BrandList.aspx");
            //当前一级导航条的索引
            int i = 0;
            //当前选中第几个导航条
            int index = 0;
            // Finds the 1-based position of the bar whose name matches; for example, a match on
            // the third bar gives index 3. If several bars match, the last one wins, and with no
            // match index stays 0.
            foreach (var item in listnav)
            {
                if (item.NavigateName == Nbar.NavigateName)
                {
                    index = i + 1;
                }
                i++;
            }
            //获得网站配置
            SSF_Config appConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //获得导航设置
            SSF_NavigateBar naviBar = SSF_NavigateBarManager.GetSSF_NavigateBarById(9);
            //获得模板风格
            SSF_ModelType modeltype = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            //读取风格模板
            string resulthtml = MakePublic.GetModel(FG, "品牌专区");
            //1.将header进行替换
            int i_TopIsAspx = 0;
            resulthtml = resulthtml.Replace("$Title$", naviBar.NavigateName + "—" + appConfig.AllTitle);
            // The index found above is what tells the header which navigation entry is current.
            resulthtml = resulthtml.Replace("$Header$", MakeTop.GetTopHtml(FG, index, 0));
            //Bottom替换
            resulthtml = resulthtml.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));


            // 替换模板路径
            resulthtml = resulthtml.Replace("$path$", "/HTMLModel" + modeltype.MUrl);
         
			//--------判断是否生成静态页 1=》是 0=》否 -------
            if (appConfig.IsHtml == 1)
            {
                // IsHtml 1 means pages are published as static files; the flag passed on is then
                // 1, and GetBrandListList reads any nonzero value as a request for .html brand
                // links.
                i_TopIsAspx = 1;
                resulthtml = resulthtml.Replace("$GetDefaltNav$", "/Default.html");
            }
            else
            {
                i_TopIsAspx = 0;
                resulthtml = resulthtml.Replace("$GetDefaltNav$", "/Default.aspx");
            }
		   //---------- END --------------
            resulthtml = GetBrandList(resulthtml, i_TopIsAspx);
            return resulthtml;
        }

        /// <summary>
        /// 【品牌专区-页面函数】
        /// </summary>
        /// <param name="DefaultHtml">风格模版</param>
        /// <param name="AspxHtml">是否是静态页面标记帮助链接</param>
        /// <returns></returns>
        public static string GetBrandList(string DefaultHtml, int AspxHtml)
        {
            //开始标记
            string tagStartStr = "<!--$BrandList_star$-->";
            //结束标记
            string tagEndtStr = "<!--$BrandList_end$-->";

            // The snippet between the two markers is the per-brand template; every occurrence of
            // it in the page is swapped for the expanded list, so with no brands it is replaced by
            // an empty string.
            string splitstr = MakePublic.GetStr(DefaultHtml, tagStartStr, tagEndtStr);
            DefaultHtml = DefaultHtml.Replace(splitstr, GetBrandListList(splitstr, AspxHtml));
            
            return DefaultHtml;
        }

        /// <summary>
        /// 【品牌专区-列表数据】
        /// </summary>
        /// <param name="Str">风格版本</param>
        /// <param name="AspxHtml">是否是静态页面标记帮助链接</param>
        /// <returns></returns>
        public static string GetBrandListList(string Str, int AspxHtml)
        {
            StringBuilder strText = new StringBuilder();
            List<SSF_Brand> list = new List<SSF_Brand>();
            list = SSF_BrandManager.GetAllSSF_Brands().ToList();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    // Each brand starts from a fresh copy of the snippet so that all its
                    // placeholders are still present.
                    string reStr = Str;
                    if (AspxHtml == 0)
                    {
                        // Flag 0 links to the dynamic page by query string; any other value links
                        // to the generated file, e.g. brand Id 12 gives
                        // /Pattern_1/Class/ProBrand_6_0_12.html.
                        reStr = reStr.Replace("$BrandNavigateUrl$", "/Pattern_1/Class/ProBrand.aspx?brandId=" + list[i].Id + "");
                    }
                    else
                    {
                        reStr = reStr.Replace("$BrandNavigateUrl$", "/Pattern_1/Class/ProBrand_6_0_" + list[i].Id + ".html");
                    }
                    reStr = reStr.Replace("$BrandName$", list[i].BrandName);
                    reStr = reStr.Replace("$Logo$", MakeAllClass.MakeImage(list[i].Logo));  
                    strText.Append(reStr);
                }
            }

            return strText.ToString();
        }

        #endregion 
    }
}
