/*
 * Builds the HTML fragments of the storefront home page as strings. Each public method fetches one
 * list from a DAL service or another manager, loops over it, and concatenates markup that links to
 * the static pages under Pattern_1. The methods share no state and can be called in any order;
 * each makes its own data call and returns an empty string when its list is empty. The three
 * focus-picture methods read the same GetBigPicList result and map its Type field to a link in the
 * same way, while GetNOOne and GetTewn split a hot-sell list between them at index 2. Names,
 * titles and outside links are passed through WebUtility.HtmlEncode before they land in the
 * markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class MakeDefaultManager
    {
        #region 主菜单
        /// <summary>
        /// 获取焦点图选择的大图片
        /// </summary>
        public static string GetFlashBigPic()
        {
            List<SSF_DefaultFlash> sdfList = new List<SSF_DefaultFlash>();
            // Read once per call, and the loop indexes into this list, so the slides appear in the
            // order the service returns them.
            sdfList = MakeDefaultService.GetBigPicList().ToList();
            string sdfStr = "";
            for (int i = 0; i < sdfList.Count; i++)
            {
                // Type picks the link target: 0 is a product page, 1 a class page, 2 a brand page,
                // and anything else uses the entry's own OutLink. For example, Type 0 with TypeId
                // 15 gives Pattern_1/Product/Product_15.html.
                if (sdfList[i].Type == 0)
                {
                    sdfStr += "<a href='Pattern_1/Product/Product_" + sdfList[i].TypeId + ".html' target='_blank'   blockid='2131'>";
                }
                else if (sdfList[i].Type == 1)
                {

                    // The class URL is Class_, then the id, then _0_, then whatever
                    // GetClassOtherAddress returns, then 0_0_0_0_1.html. With TypeId 7 the link
                    // starts Class_7_0_ and the suffix text sits before 0_0_0_0_1.html. The other
                    // class links in this file follow the same layout.
                    sdfStr += "<a href='Pattern_1/Class/Class_" + sdfList[i].TypeId.ToString() + "_0_" + MakeClassManager.GetClassOtherAddress(sdfList[i].TypeId) + "0_0_0_0_1.html' target='_blank'  blockid='2131'>";
                }
                else if (sdfList[i].Type == 2)
                {
                    // The brand file name has no underscore before the id, so TypeId 3 gives
                    // Brand3.html, unlike the Product_ and Class_ names.
                    sdfStr += "<a href='Pattern_1/Brand/Brand" + sdfList[i].TypeId + ".html'  target='_blank' blockid='2131'>";
                }
                else
                {
                    // Only this branch takes a link stored on the record; HtmlEncode turns a quote
                    // in it into an entity, so it cannot end the single-quoted href early.
                    sdfStr += "<a href='" + WebUtility.HtmlEncode(sdfList[i].OutLink) + "' blockid='2131' target='_blank' >";
                }
                // Every entry gets the same image tag whatever its Type. Calling ToString on a
                // null OutLinkBigPic or Title throws NullReferenceException, and the whole
                // fragment is lost.
                sdfStr += "<img src='" + WebUtility.HtmlEncode(sdfList[i].OutLinkBigPic.ToString()) + "' alt='" + WebUtility.HtmlEncode(sdfList[i].Title.ToString()) + "' width='264' height='186' /></a>";
            }
            return sdfStr;
        }

        /// <summary>
        /// 获取焦点图选择的小图片
        /// </summary>
        public static string GetFlashSmallPic()
        {
            List<SSF_DefaultFlash> sdfList = new List<SSF_DefaultFlash>();
            sdfList = MakeDefaultService.GetBigPicList().ToList();
            string sdfStr = "";
            for (int i = 0; i < sdfList.Count; i++)
            {
                if (sdfList[i].Type == 0)
                {
                    // Each thumbnail carries the loop index in its id (SwitchSmaPic_0,
                    // SwitchSmaPic_1 and so on). This matches the SwitchPicTxt_ index that
                    // GetFlashTxt gives the same entry, as long as the service returns the entries
                    // in the same order for both calls.
                    sdfStr += "<li><a href='Pattern_1/Product/Product_" + sdfList[i].TypeId + ".html' target='_blank' id='SwitchSmaPic_" + i + "' blockid='2131'>";
                }
                else if (sdfList[i].Type == 1)
                {
                    sdfStr += "<li><a href='Pattern_1/Class/Class_" + sdfList[i].TypeId.ToString()+"_0_"+MakeClassManager.GetClassOtherAddress(sdfList[i].TypeId) + "0_0_0_0_1.html' target='_blank'  id='SwitchSmaPic_" + i + "' blockid='2131'>";
                }
                else if (sdfList[i].Type == 2)
                {
                    sdfStr += "<li><a href='Pattern_1/Brand/Brand" + sdfList[i].TypeId + ".html'  target='_blank' id='SwitchSmaPic_" + i + "' blockid='2131'>";
                }
                else
                {
                    sdfStr += "<li><a href='" + WebUtility.HtmlEncode(sdfList[i].OutLink) + "' id='SwitchSmaPic_" + i + "'  blockid='2131' target='_blank' >";
                }
                // Closes the li opened by whichever branch ran above, so every branch must open
                // exactly one li.
                sdfStr += "<img src='" + WebUtility.HtmlEncode(sdfList[i].OutLinkBigPic.ToString()) + "' alt='" + WebUtility.HtmlEncode(sdfList[i].Title.ToString()) + "' width='73' height='42' /></a></li>";
            }
            return sdfStr;
        }

        /// <summary>
        /// 获取焦点图选择的文字
        /// </summary>
        public static string GetFlashTxt()
        {
            List<SSF_DefaultFlash> sdfList = new List<SSF_DefaultFlash>();
            sdfList = MakeDefaultService.GetBigPicList().ToList();
            string sdfStr = "";
            for (int i = 0; i < sdfList.Count; i++)
            {
                // The caption div and h3 are opened before the branch and closed after the
                // paragraph, so they balance whatever Type the entry has.
                sdfStr += "<div class='flash-txt' id='SwitchPicTxt_" + i + "'><h3>";
                if (sdfList[i].Type == 0)
                {
                    sdfStr += "<a href='Pattern_1/Product/Product_" + sdfList[i].TypeId + ".html' target='_blank'  blockid='2131'>";
                }
                else if (sdfList[i].Type == 1)
                {
                    sdfStr += "<a href='Pattern_1/Class/Class_" + sdfList[i].TypeId.ToString()+"_0_" + MakeClassManager.GetClassOtherAddress(sdfList[i].TypeId) + "0_0_0_0_1.html' target='_blank'  blockid='2131'>";
                }
                else if (sdfList[i].Type == 2)
                {
                    sdfStr += "<a href='Pattern_1/Brand/Brand" + sdfList[i].TypeId + ".html' target='_blank'  blockid='2131'>";
                }
                else
                {
                    sdfStr += "<a href='" + WebUtility.HtmlEncode(sdfList[i].OutLink) + "' blockid='2131' target='_blank' >";
                }
                sdfStr += WebUtility.HtmlEncode(sdfList[i].Title.ToString()) + "</a></h3>";
                sdfStr += "<p>" + WebUtility.HtmlEncode(sdfList[i].ShuoMing.ToString()) + "</p>";
                sdfStr += "</div>";
            }
            return sdfStr;
        }

        /// <summary>
        /// 获取排行产品列表
        /// </summary>
        public static string GetGgList()
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            // Each call reads the ranking fresh from the service; nothing is cached between calls.
            ggList = MakeDefaultService.GetGgList().ToList();
            string ggStr = "";
            for (int i = 0; i < ggList.Count; i++)
            {
                ggStr += "<div class='mbl_rbone'>";
                // The first three ranks (i from 0 to 2, shown as 1 to 3) get an extra span with
                // class cheng around the number; from the fourth on, the number stands alone. The
                // rank shown is i + 1, so it follows the order the service returns.
                if (i < 3)
                {
                    ggStr += "        <div class='mbl_rbonel'><span class='cheng'><span class='f11'>" + (i + 1) + "</span></span>";
                }
                else
                {
                    ggStr += "        <div class='mbl_rbonel'><span class='f11'>" + (i + 1) + "</span>";
                }
                ggStr += "          &nbsp;&nbsp;<a href='Pattern_1/Product/Product_" + ggList[i].Id.ToString() + ".html' target='_blank'>" + WebUtility.HtmlEncode(ggList[i].ProName.ToString()) + "</a></div>";
                // The sales figure is written as is, followed by the fixed text /30.
                ggStr += "         <div class='mbl_rboner'><span class='cheng'>" + ggList[i].SellNum.ToString() + "</span>/30</div>";
                ggStr += "         <div class='clearer'></div>";
                ggStr += "</div>";
            }
            return ggStr;
        }

        /// <summary>
        /// 获取公告列表
        /// </summary>
        public static string GetBulletinList()
        {
            List<SSF_New> newsList = new List<SSF_New>();
            newsList = MakeDefaultService.GetBulletinList().ToList();
            string newsStr = "";
            for (int i = 0; i < newsList.Count; i++)
            {
                // Each bulletin becomes one li linking to News_{Id}.html. No target is set, so
                // these links open in the same window, unlike the product links.
                newsStr += " <li><a href='Pattern_1/News/News_" + newsList[i].Id.ToString() + ".html'>" + WebUtility.HtmlEncode(newsList[i].Title.ToString()) + "</a></li>";
            }
            return newsStr;
        }

        /// <summary>
        /// 获取新品上架产品列表
        /// </summary>
        public static string GetNewList(string Type)
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            // Type is passed straight to the service, which decides what it filters on; nothing
            // here checks it.
            ggList = MakeDefaultService.GetNewList(Type).ToList();
            string ggStr = "";
            for (int i = 0; i < ggList.Count; i++)
            {
                ggStr += "<div class='mb2_rbbone'>";
                // GetPicOk receives the thumbnail path, the size strings "120" and "150", and the
                // product name. Its result is inserted without further encoding.
                ggStr += "    <div class='mb2_rbboneimg'><span class='mb2_rbboneimg_tonei'><p><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(ggList[i].SmallPic, "120", "150", ggList[i].ProName).ToString() + "</a></p></span></div>";
                ggStr += "    <div class='mb2_rbboneprice'>商城价：<span class='red'><span class='bold'>￥" + ggList[i].MainPrice + "</span></span></div>";
                // CutString shortens the name to 36 before encoding, so the limit applies to the
                // raw text and an entity such as &amp; is never cut in half.
                ggStr += "    <div class='mb2_rbbonetitle'><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[i].ProName, 36)) + "</a></div>";
                ggStr += "</div>";
            }
            return ggStr;
        }

        /// <summary>
        ///根据类别取新品上架列表
        /// </summary>
        public static string GetNewTopFour(string ClassId, int type)
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            // Uses the same markup as GetNewList; only the source differs, a list filtered by
            // ClassId with type passed through.
            ggList = MakeDefaultService.GetCLassNewList(ClassId, type).ToList();
            string ggStr = "";
            for (int i = 0; i < ggList.Count; i++)
            {
                ggStr += "<div class='mb2_rbbone'>";
                ggStr += "     <div class='mb2_rbboneimg'><span class='mb2_rbboneimg_tonei'><p><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(ggList[i].SmallPic, "120", "150", ggList[i].ProName).ToString() + "</a></p></span></div>";
                ggStr += "     <div class='mb2_rbboneprice'>商城价：<span class='red'><span class='bold'>￥" + ggList[i].MainPrice + "</span></span></div>";
                ggStr += "     <div class='mb2_rbbonetitle'><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[i].ProName, 36)) + "</a></div>";
                ggStr += "</div>";
            }
            return ggStr;
        }

        /// <summary>
        /// 获取属于某种类别的产品的前六
        /// </summary>
        public static string GetTopSix(string ClassId)
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            // The count of 6 is fixed here. The loop renders however many products come back,
            // using the smaller "100" and "125" picture sizes.
            ggList = MakeDefaultService.GetCLassSixList(ClassId, 6).ToList();
            string ggStr = "";
            for (int i = 0; i < ggList.Count; i++)
            {
                ggStr += "<div class='mb4_lbrtone'>";
                ggStr += "    <div class='mb4_img'><span class='mb4_img_tonei'><p><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(ggList[i].SmallPic, "100", "125", ggList[i].ProName).ToString() + "</a></p></span></div>";
                ggStr += "    <div class='mb4_price'>商城价：<span class='red'><span class='bold'>￥" + ggList[i].MainPrice + "</span></span></div>";
                ggStr += "    <div class='mb4_title'><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[i].ProName, 36)) + "</a></div>";
                ggStr += "</div>";
            }
            return ggStr;
        }

        /// <summary>
        /// 获取属于某种类别的产品的 热销Top 前两个产品
        /// </summary>
        public static string GetNOOne(string ClassId, int count)
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            // count is how many hot sellers the service is asked for, but this method renders at
            // most the first two; GetTewn renders the same kind of list from index 2 onwards.
            ggList = MakeDefaultService.GetCLassHotSell(ClassId, count).ToList();
            string ggStr = "";
            for (int i = 0; i < ggList.Count; i++)
            {
                // Indices from 2 on produce no output, so the result holds zero, one or two blocks
                // depending on how many products come back.
                if (i < 2)
                {
                    if (i == 0)
                    {
                        ggStr += "<div class='mb4_rbt'>";
                        ggStr += "    <div class='mb4_rbtl'><span class='mb4_rbtl_tonei'><p><a href='Pattern_1/Product/Product_" + ggList[0].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(ggList[0].SmallPic, "80", "100", ggList[0].ProName).ToString() + "</a></p></span></div>";
                        ggStr += "    <div class='mb4_rbtr'>";
                        ggStr += "        <div class='mb4_rbtrtitle'><a href='Pattern_1/Product/Product_" + ggList[0].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[0].ProName, 36)) + "</a></div>";
                        ggStr += "        <div class='mb4_rbtrpp'>销量：<span class='red'><span class='bold'>" + ggList[0].SellNum + "</span></span></div>";
                        ggStr += "        <div class='mb4_rbtrpp'>售价：<span class='red'><span class='bold'>￥" + ggList[0].MainPrice + "</span></span></div>";
                        ggStr += "    </div>";
                        ggStr += "    <div class='clearer'></div>";
                        ggStr += "</div>";
                    }
                    else
                    {
                        ggStr += "<div class='mb4_rbt'>";
                        // The second block swaps the floats, putting the image on the right and
                        // the text on the left, so the two top sellers mirror each other.
                        ggStr += "    <div class='mb4_rbtl' style='float:right;'><span class='mb4_rbtl_tonei'><p><a href='Pattern_1/Product/Product_" + ggList[1].Id + ".html' target='_blank'>" + MakePublicManager.GetPicOk(ggList[1].SmallPic, "80", "100", ggList[1].ProName).ToString() + "</a></p></span></div>";
                        ggStr += "    <div class='mb4_rbtr' style='float:left;'>";
                        ggStr += "        <div class='mb4_rbtrtitle'><a href='Pattern_1/Product/Product_" + ggList[1].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[1].ProName, 36)) + "</a></div>";
                        ggStr += "        <div class='mb4_rbtrpp'>销量：<span class='red'><span class='bold'>" + ggList[1].SellNum + "</span></span></div>";
                        ggStr += "        <div class='mb4_rbtrpp'>售价：<span class='red'><span class='bold'>￥" + ggList[1].MainPrice + "</span></span></div>";
                        ggStr += "    </div>";
                        ggStr += "    <div class='clearer'></div>";
                        ggStr += "</div>";
                    }
                }
            }
            return ggStr;
        }

         /// <summary>
        /// 获取属于某种类别的热销产品（从第三个起）
        /// </summary>
        public static string GetTewn(string ClassId, int count)
        {
            List<SSF_Product> ggList = new List<SSF_Product>();
            ggList = MakeDefaultService.GetCLassHotSell(ClassId, count).ToList();
            string ggStr = "";
            // Starting at 2 skips the two products shown by GetNOOne. With fewer than three
            // results the loop does not run and the result is empty.
            for (int i = 2; i < ggList.Count; i++)
            {
                // Names here are cut to 24 characters rather than 36, again before encoding.
                ggStr += " <li><a href='Pattern_1/Product/Product_" + ggList[i].Id + ".html' target='_blank'>" + WebUtility.HtmlEncode(MakePublicManager.CutString(ggList[i].ProName, 24)) + "</a></li>";
            }
            return ggStr;
        }

        /// <summary>
        /// 获取某栏目的子栏目
        /// </summary>
        public static string GetClassb(string ClassId)
        {
            List<SSF_ProClass> proClassList = new List<SSF_ProClass>();
            // Convert.ToInt32 throws FormatException for a non-numeric ClassId and turns null into
            // 0.
            proClassList = SSF_ProClassManager.GetFirSSF_ProClass(Convert.ToInt32(ClassId)).ToList();
            string proClassStr = "";
            for (int i = 0; i < proClassList.Count; i++)
            {
                // Every link, the last one included, is followed by " | ", so a non-empty result
                // ends with a separator.
                proClassStr += "<a href='Pattern_1/Class/Class_" + proClassList[i].Id.ToString() + "_0_"+MakeClassManager.GetClassOtherAddress(proClassList[i].Id) + "0_0_0_0_1.html'>" + WebUtility.HtmlEncode(proClassList[i].ClassName) + "</a> | ";
            }
            return proClassStr;
        }

        /// <summary>
        /// 获取类别的品牌列表
        /// </summary>
        public static string GetBrandList(string ClassId)
        {
            // The class's brand data comes back as one string, which is passed unchanged to
            // GetAllSSF_BrandByClass to load the brand records.
            string proStr = MakeClassManager.GetBrandByClass(ClassId);
            string brandStr = "";
            List<SSF_Brand> bList = new List<SSF_Brand>();
            bList = MakeClassService.GetAllSSF_BrandByClass(proStr).ToList();
            // With ClassId "5" and a brand Id of 9, the link starts Class_5_9_, followed by the
            // class suffix and then 0_0_0_0_1.html; a non-numeric ClassId makes Convert.ToInt32
            // throw.
            for (int i = 0; i < bList.Count; i++)
            {
                // The brand id takes the place of the 0 used by the other class links and is
                // followed by "_" and the class suffix, matching the shared class URL layout.
                brandStr += "<a href='Pattern_1/Class/Class_" + ClassId + "_" + bList[i].Id + "_" + MakeClassManager.GetClassOtherAddress(Convert.ToInt32(ClassId)) + "0_0_0_0_1.html'>" + WebUtility.HtmlEncode(bList[i].BrandName) + "</a> | ";
            }
            return brandStr;
        }

        /// <summary>
        /// 获取帮助中心的文章 
        /// </summary>
        public static string GetHelpList()
        {
            string helpStr = "";
            List<SSF_Help> sHelpList = new List<SSF_Help>();
            // All help articles are loaded, but only the first two reach the output, each followed
            // by " |".
            sHelpList = SSF_HelpManager.GetAllSSF_Helps().ToList();
            for (int i = 0; i < sHelpList.Count; i++)
            {
                // The loop still walks the rest of the list without writing anything; the result
                // is empty when there are no articles.
                if (i < 2)
                {
                    helpStr += "<a href='Pattern_1/Help/Help_" + sHelpList[i].Id + ".html'>" + WebUtility.HtmlEncode(sHelpList[i].Title) + "</a> |";

                }
            }
            return helpStr;
        }

        
        


        #endregion
    }
}
