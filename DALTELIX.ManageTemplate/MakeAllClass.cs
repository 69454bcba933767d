/*
 * Builds the all-categories page HTML for the template id passed as a string, and provides the
 * image fallback that the promotion and gift page builders also call. GetAllClassHtml loads the
 * page template and fills its title, header, footer, folder and home-link placeholders. It then
 * passes the string through a chain of MakeDefault calls, each of which fills one block. MakeImage
 * reads HttpContext.Current, so it only works while a web request is being handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public static class MakeAllClass
    {
        /// <summary>
        /// 生成商品分类
        /// </summary>
        public static string GetAllClassHtml(string FG)
        {
            #region 生成页面
            //获取顶级导航
            List<SSF_NavigateBar> topNavigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            //获取当前导航
            SSF_NavigateBar topNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("AllClass.aspx");
            // c ends as the 1-based position of the last top bar whose name matches the bar for
            // AllClass.aspx, or stays 0 if none match. For example, bars Home, Categories, Help
            // with a match at Categories give c = 2, which is passed to MakeTop.GetTopHtml.
            int k = 0;
            int c = 0;
            foreach (var nmTop in topNavigateBars)
            {
                if (nmTop.NavigateName == topNavigateBar.NavigateName)
                {
                    c = k + 1;
                }
                k++;
            }
            //获取网站配置文件
            SSF_Config SConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //获取导航
            SSF_NavigateBar NConfig = SSF_NavigateBarManager.GetSSF_NavigateBarById(8);
            //获取当前模板
            SSF_ModelType MConfig = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            //获取模块
            string str = MakePublic.GetModel(FG, "所有分类");
            // IsHtml becomes 1 only when the config value is exactly 1. Any other value, such as
            // 2, gives the .aspx home link and passes 0 to the MakeDefault calls.
            int IsHtml = 0;
            str = str.Replace("$Title$", NConfig.NavigateName + "-" + SConfig.AllTitle);
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, c, 0));
            // $path$ is replaced after the header and footer are inserted, so $path$ placeholders
            // inside their markup are rewritten as well.
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            //替换文件夹
            str = str.Replace("$path$", "/HTMLModel" + MConfig.MUrl);
            //设置导航跳转
            if (SConfig.IsHtml == 1)
            {
                IsHtml = 1;
                str = str.Replace("$GetDefaltNav$", "/Default.html");
            }
            else
            {
                IsHtml = 0;
                str = str.Replace("$GetDefaltNav$", "/Default.aspx");
            }

            //新品推荐
            str = MakeDefault.GetNewPro(str, IsHtml);

            //特价推荐
            str = MakeDefault.GetGoodPro(str, IsHtml);

            //热销推荐
            str = MakeDefault.GetHotXPro(str, IsHtml);

            //大图商品推荐
            str = MakeDefault.GetHotPPro(str, IsHtml);

            //顶级分类导航
            str = MakeDefault.GetIndexClassNav(str, IsHtml);

            #endregion
            return str;

        }


        /// <summary>
        /// 商品图片处理，图片不存在时使用默认图片
        /// </summary>
        public static string MakeImage(string ImagePath)
        {

            if (ImagePath.IndexOf("http://") != -1 || ImagePath.IndexOf("https://") != -1)
            {
                return ImagePath;
            }

            string pic = System.Web.HttpContext.Current.Server.MapPath("~" + ImagePath);
            System.IO.FileInfo filepic = new System.IO.FileInfo(pic);
            if (!filepic.Exists)
            {

                //获取当前模板
                SSF_ModelType MConfig = SSF_ModelTypeManager.GetSSF_ModelTypeById(SSF_ConfigManager.GetSSF_ConfigById(1).Model);
                // A missing /Upload/a.jpg with a template MUrl of /Blue becomes
                // /HTMLModel/Blue/Images/nopic.jpg. With no template record it becomes
                // /Images/nopic.jpg. Neither fallback file is checked.
                if (MConfig != null)
                {
                    ImagePath = "/HTMLModel" + MConfig.MUrl + "/Images/nopic.jpg";
                }
                else
                {
                    ImagePath = "/Images/nopic.jpg";
                }

            }
            return ImagePath;
        }

    }

}
