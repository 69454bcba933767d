/*
 * Builds the HTML fragments for a shop's home page and member area by reading lists from
 * MakeDefaultService, MakePublicService and several manager classes and concatenating markup
 * strings. GetClassList drives the largest path: for each top-level class it calls GetClassb,
 * GetBrandList, GetTopSix, GetClassSHT_Long, GetNOOne and GetTewn and stitches their fragments
 * into one block. The carousel builders each fetch GetBigPicList again, so their picture, marker
 * and title fragments line up only because they walk that list in the same order. ProView parses a
 * '&'-separated browsing history of 'number|time' entries with the help of GetProView,
 * GetFistProView and GetLastViewDate. The class holds no fields, and every method is static and
 * returns a new string or list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Web;


namespace DALTELIX.BLL.DefaultBLL
{
    public static class DefaultManager
    {
        #region 获取默认显示首页第一课大图轮换
        public static IList<SSF_DefaultFlash> GetDefaultFlashAll()
        {
            // Returns the service list as is; the carousel builders further down call the same
            // GetBigPicList themselves rather than this method.
            return MakeDefaultService.GetBigPicList();
        }
        #endregion
        #region 获取首页右边广告
        public static IList<SSF_Product> GetCXProList()
        {
            return MakeDefaultService.GetGgList();
        }
        #endregion
        #region 获取公告 个人中心用
        public static IList<SSF_New> GetBulletinList()
        {
            return MakeDefaultService.GetBulletinList();
        }
        /// <summary>
        /// Filters bulletins down to those a given member level may see. The level is compared as
        /// an exact string, so with UserDjList "1|3" the bulletin is kept for "3" but dropped for
        /// "13", "03" or "2".
        /// </summary>
        public static IList<SSF_Bulletin> GetBulletinListdj(string memberLevelId)
        {
             List<SSF_Bulletin> list_r = new List<SSF_Bulletin>();
            List<SSF_Bulletin> list =MakeDefaultService.GetBulletinListdj(memberLevelId) as List<SSF_Bulletin>;
            foreach (SSF_Bulletin item in list)
            {
                // "0" or empty means no level list: the bulletin is for every member; otherwise it is
                // kept only when memberLevelId appears exactly among the '|' separated levels.
                if (item.UserDjList != "0" && item.UserDjList != "")
                {
                    // A trailing '|' leaves an empty last element, which can only match an empty
                    // memberLevelId.
                    string[] ss = item.UserDjList.Split('|');
                    foreach (string s in ss)
                    {
                        if (s==memberLevelId)
                        {
                            list_r.Add(item);
                            // Stopping at the first match means a bulletin that names the same
                            // level twice is still added only once.
                            break;
                        }
                    }
                }
                else list_r.Add(item);
            }
            return list_r;
        }
        #endregion
        #region 获取分类
        /// <summary>
        /// Emits one channel block per top-level class, in the order the service returns them.
        /// count is passed on to GetNOOne and GetTewn as the number of hot sellers to fetch, while
        /// the left product grid is fixed at up to five items through GetTopSix.
        /// </summary>
        public static string GetClassList(int count)
        {
            List<SSF_ProClass> list = new List<SSF_ProClass>();
            // Parent id "0" selects the top-level classes; each one becomes a separate channel
            // block below.
            list = MakePublicService.GetCLassList("0").ToList();
            string cls = "<div id='CL'>";
            for (int i = 0; i < list.Count; i++)
            {
                 cls += "<div class='mb'><!--做循环体的频道列表--->";
                 cls += "    <div class='mb4_left'>";
                 cls += "        <div class='mb4_lt'>";
                 // The class name is HTML-encoded because it is free text, while Id is numeric and
                 // is concatenated into the link as is.
                 cls += "            <div class='mb4_ltl'>" + HttpUtility.HtmlEncode(list[i].ClassName.ToString()) + "</div>";
                 cls += "            <div class='mb4_ltr'><a href='Pattern_1/Class/Class.aspx?ClassId=" + list[i].Id + "'>更多>></a></div>";
                 cls += "            <div class='clearer'></div>";
                 cls += "        </div>";
                 cls += "        <div class='mb4_lb'>";
                 cls += "            <div class='mb4_lbt'>";
                 cls += "        \t    <div class='mb4_lbtone'>推荐分类： " + GetClassb(list[i].Id.ToString()) + "</div>";
                 cls += "        \t\t<div class='mb4_lbtone'>推荐品牌： " + GetBrandList(list[i].Id.ToString()) + "</div>";
                 cls += "        \t</div>";
                 cls += "        \t<div class='mb4_lbody'>";
                 // Requests five of the six products that GetTopSix fetches, so at most five
                 // appear in the left grid.
                 cls = cls + GetTopSix(list[i].Id.ToString(), 5);
                 cls += "        \t\t<div class='clearer'></div>";
                 cls += "        \t</div>";
                 // The banner row is added only when the class has a long-link picture. "0", empty
                 // and null all count as none, the same test that GetClassSHT_Long and GetTewn
                 // use, so the banner and the longer ranking list in GetTewn appear together.
                 if (list[i].SHT_LongLinkPic != "0" && list[i].SHT_LongLinkPic != "" && list[i].SHT_LongLinkPic != null)
                 {
                    cls += "        \t<div class='mb4_lbody'>";
                    cls = cls + "<div class='mbgg'><!--频道上方广告-->";
                    cls = cls + "    <div class='mb3_left'>" +GetClassSHT_Long(list[i].SHT_LongType, list[i].SHT_LongId , list[i].SHT_LongLink ,list[i].SHT_LongLinkPic)+ "</div>";
                    cls += "    <div class='clearer'></div>";
                    cls += "</div>";
                    cls += "        \t\t<div class='clearer'></div>";
                    cls += "        \t</div>";
                 }
                 cls += "        </div>";
                 cls += "    </div>";
                 cls += "    <div class='mb4_right'>";
                 cls += "        <div class='mb4_rt'>";
                 cls = cls + "            <div class='mb4_rtl'>" + HttpUtility.HtmlEncode(list[i].ClassName.ToString()) + "畅销排行</div>";
                 cls = cls + "            <div class='mb4_rtr'><a href='Pattern_1/Class/Class.aspx?ClassId=" + list[i].Id + "'>更多>></a></div>";
                 cls += "            <div class='clearer'></div>";
                 cls += "        </div>";
                 cls += "        <div class='mb4_rb'>";
                 // GetNOOne and GetTewn each fetch the same hot-sell list with the same count. The
                 // first item fills the top card here, and items from index 1 onward fill the
                 // ranked list below.
                 cls = cls + GetNOOne(list[i].Id.ToString(), count);
                 cls += "            <div class='mb4_rbb'>";
                 cls += "                <ul>";
                 cls = cls + GetTewn(list[i].Id.ToString(), count);
                 cls += "                </ul>";
                 cls += "            </div>";
                 cls += "        </div>";
                 cls += "    </div>";
                 cls += "    <div class='clearer'></div>";
                 cls += "</div>";
            }
            cls +="</div>";
            return cls;
        }
        #endregion
        #region 三方插入
        /// <summary>
        /// Only the link and the picture reach the output; SHT_LongType and SHT_LongId are accepted
        /// but not read. Returns an empty string when the picture is "0", empty or null.
        /// </summary>
        public static String GetClassSHT_Long(int SHT_LongType,int SHT_LongId ,String SHT_LongLink,String SHT_LongLinkPic)
        {
            String cls = "";
            if (SHT_LongLinkPic != "" && SHT_LongLinkPic != "0" && SHT_LongLinkPic != null )
            {
                // Both values go into single-quoted attributes, so they are attribute-encoded to
                // keep quotes in the data from ending the attribute.
                cls += "<a href='" + HttpUtility.HtmlAttributeEncode(SHT_LongLink) + "'>";
                cls += "<img src='" + HttpUtility.HtmlAttributeEncode(SHT_LongLinkPic) + "' width='705' height='110' />";
                cls += "</a>";
            }
            return cls;
        }
        #endregion

        #region 获取分类新品
        /// <summary>
        /// Renders every product the service returns for ClassId and type, with 120x150 thumbnails.
        /// The method applies no limit of its own, so the number of cards depends on the service.
        /// </summary>
        public static string GetNewTopFour(string ClassId,int type)
        {
            List<SSF_Product> list = new List<SSF_Product>();
            list = MakeDefaultService.GetCLassNewList(ClassId,type).ToList();
            string cls = "";
            for (int i = 0; i < list.Count; i++)
            {

                cls += "<div class='mb2_rbbone'>";
                cls =cls+ "     <div class='mb2_rbboneimg'><span class='mb2_rbboneimg_tonei'><p><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + MakePublicManager.GetPicOk(list[i].SmallPic, "120","150", list[i].ProName).ToString() + "</a></p></span></div>";
                // The price is taken from GetPriceByUserId and formatted to two decimals, so 12.5
                // is shown as "12.50".
                cls = cls + "     <div class='mb2_rbboneprice'>商城价：<span class='red'><span class='bold'>￥" + MakePublicManager.GetPriceByUserId(list[i].MainPrice).ToString("0.00") + "</span></span></div>";
                cls = cls + "     <div class='mb2_rbbonetitle'><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + HttpUtility.HtmlEncode(MakePublicManager.CutString(list[i].ProName, 36)) + "</a></div>";
                cls += "</div>";
                
            }
            return cls;

        }



        #endregion
        #region 获取分类热销
        /// <summary>
        /// Fetches six products and renders at most num of them. num is clamped to the list length,
        /// so num 5 with three products renders three, and num 5 with six renders the first five. A
        /// negative num renders nothing.
        /// </summary>
        public static string GetTopSix(string ClassId,int num)
        {
            List<SSF_Product> list = new List<SSF_Product>();
            list = MakeDefaultService.GetCLassSixList(ClassId,6).ToList();
            string cls = "";
            if (num >= list.Count)
            {
                num=list.Count;
            }
            for (int i = 0; i <num; i++)
            {

                cls += "        \t    <div class='mb4_lbone'>";
                cls = cls + "        \t\t    <div class='mb4_lbimg'><span class='mb4_lbimg_tonei'><p><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + MakePublicManager.GetPicOk(list[i].SmallPic, "126", "126", list[i].ProName).ToString() + "</a></p></span></div>";
                cls = cls + "        \t\t\t<div class='mb4_lbodyprice'>￥ <span class='mb4boldf14'>" + MakePublicManager.GetPriceByUserId(list[i].MainPrice).ToString("0.00") + "</span> 元</div>";
                cls = cls + "        \t\t\t<div class='mb4_lbodytitle'>" + HttpUtility.HtmlEncode(MakePublicManager.CutString(list[i].ProName,36))+ "</div>";
                cls += "        \t\t</div>";
                
            }
            return cls;

        }
        #endregion
        #region 获取分类最热销
        /// <summary>
        /// Builds the top-seller card from the first product of the hot-sell list only; the i &lt;
        /// 1 guard skips every later item. An empty list gives an empty string.
        /// </summary>
        public static string GetNOOne(string ClassId,int count)
         {
            List<SSF_Product> list = new List<SSF_Product>();
            list = MakeDefaultService.GetCLassHotSell(ClassId, count).ToList();
            string cls = "";
            for (int i = 0; i < list.Count; i++)
            {

                if (i < 1)
                {
                    if (i == 0)
                    {

                        cls += "<div class='mb4_rbt'>";
                        cls = cls + "    <div class='mb4_rbtl'><span class='mb4_rbtl_tonei'><p><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + MakePublicManager.GetPicOk(list[0].SmallPic, "80", "80", list[0].ProName).ToString() + "</a></p></span></div>";
                        cls += "    <div class='mb4_rbtr'>";
                        cls = cls + "        <div class='mb4_rbtrtitle'><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + HttpUtility.HtmlEncode(MakePublicManager.CutString(list[0].ProName, 36)) + "</a></div>";
                        // SellNum is inserted without formatting.
                        cls = cls + "        <div class='mb4_rbtrpp'>销量：<span class='red'><span class='bold'>" + list[0].SellNum + "</span></span></div>";
                        cls = cls + "        <div class='mb4_rbtrpp'>售价：<span class='red'><span class='bold'>￥" + MakePublicManager.GetPriceByUserId(list[0].MainPrice).ToString("0.00") + "</span></span></div>";
                        cls += "    </div>";
                        cls += "    <div class='clearer'></div>";
                        cls += "</div>";

                    }
                  
                }
            }
            return cls;

        }
        #endregion
        #region 获取分类其他畅销
        /// <summary>
        /// Lists hot sellers from index 1, which skips the product shown in GetNOOne's card. da is
        /// an exclusive upper index: 6 gives items 1 to 5, and 11 gives items 1 to 10 when the
        /// class has a long-link banner. A list shorter than da ends the loop sooner.
        /// </summary>
        public static string GetTewn(string ClassId, int count)
        {
            // Vertical offset into main.png for each row's background. It starts at 125 and grows
            // by 30 per item, so the first three rows get -125px, -155px and -185px.
            int spriteOffset = 125;
            List<SSF_Product> list = new List<SSF_Product>();
            list = MakeDefaultService.GetCLassHotSell(ClassId, count).ToList();
            string cls = "";
            // Convert.ToInt32 throws a FormatException when ClassId is not numeric.
            SSF_ProClass prc = SSF_ProClassManager.GetSSF_ProClassById(Convert.ToInt32(ClassId));
            int da = 6;
            if (prc.SHT_LongLinkPic != "" && prc.SHT_LongLinkPic != "0" && prc.SHT_LongLinkPic != null )
            {
                da = 11;
            }
            else
            {
                da = 6;
            }
            for (int i = 1; i < list.Count && i < da; i++)
            {

                cls = cls + " <li style='background:url(../Images/Images1/main.png) -470px -" + spriteOffset + "px no-repeat;'><a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + HttpUtility.HtmlEncode(MakePublicManager.CutString(list[i].ProName, 24)) + "</a></li>";
                spriteOffset = spriteOffset + 30;
            }
            return cls;

        }
        #endregion
        #region 获取兼带分类
        /// <summary>
        /// Links the child classes that GetFirSSF_ProClass returns for ClassId. Every link is
        /// followed by " | ", including the last one.
        /// </summary>
        public static string GetClassb(string ClassId)
        {
            List<SSF_ProClass> list = new List<SSF_ProClass>();
            list = SSF_ProClassManager.GetFirSSF_ProClass(Convert.ToInt32(ClassId)).ToList();
            string cls = "";
            for (int i = 0; i < list.Count; i++)
            {
                cls = cls + "<a href='Pattern_1/Class/Class.aspx?ClassId=" + list[i].Id + "'>" + HttpUtility.HtmlEncode(list[i].ClassName) + "</a> | ";
            }
            return cls;

        }
        #endregion
        #region 获取品牌
        /// <summary>
        /// Works in two steps: MakeClassManager.GetBrandByClass returns a string of brands for the
        /// class, and MakeClassService turns that string into brand records. ClassId is
        /// attribute-encoded because it is a caller-supplied string placed in the href.
        /// </summary>
        public static string GetBrandList(string ClassId)
        {
            string brands = MakeClassManager.GetBrandByClass(ClassId);
            string cls = "";
            List<SSF_Brand> list = new List<SSF_Brand>();
            list = MakeClassService.GetAllSSF_BrandByClass(brands).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                cls = cls + "<a href='Pattern_1/Class/Class.aspx?ClassId=" + HttpUtility.HtmlAttributeEncode(ClassId) + "&BrandId=" + list[i].Id + "'>" + HttpUtility.HtmlEncode(list[i].BrandName) + "</a> | ";
            }
            return cls;
        }
        #endregion

        #region 第一版默认首页获取大图信息
        /// <summary>
        /// First-version carousel: one linked 590x223 image per entry. The blockid attribute is the
        /// same constant on every link.
        /// </summary>
        public static string GetFlashBigPic()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list=MakeDefaultService.GetBigPicList().ToList();
            string flash="";
            for (int i = 0; i < list.Count; i++)
            {
               
                  flash += "<a href='" + HttpUtility.HtmlAttributeEncode(list[i].OutLink) + "' blockid='2131' target='_blank' alt='"+HttpUtility.HtmlAttributeEncode(list[i].Title.ToString())+"' >";
                    flash+="<img src='" + HttpUtility.HtmlAttributeEncode(list[i].OutLinkBigPic.ToString()) + "' alt='" + HttpUtility.HtmlAttributeEncode(list[i].ShuoMing.ToString()) + "' width='590' height='223' /></a>";
               
            }
            
            return flash;
            
        }
        #endregion
        #region 第一版默认首页获取精略大图
        public static string GetFlashSmallPic()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
            for (int i = 0; i < list.Count; i++)
            {

                // The index i in SwitchSmaPic_ matches SwitchPicTxt_ in GetFlashTxt, and both
                // follow list order, so a thumbnail and its title share a suffix.
                flash += "<li><a href='javascript:void(0);' id='SwitchSmaPic_"+i+"'  blockid='2131'>";
                flash += "<img src='" + HttpUtility.HtmlAttributeEncode(list[i].OutLinkBigPic.ToString()) + "' alt='" + HttpUtility.HtmlAttributeEncode(list[i].Title.ToString()) + "' width='73' height='42' /></a></li>";
                
                
            }

            return flash;

        }
        #endregion
        #region 第一版默认首页获取小图名
        /// <summary>
        /// Each title's link target depends on Type: 0 opens the product page, 1 the class page, 2
        /// a static brand page, and any other value uses OutLink. For example, Type 2 with TypeId 7
        /// gives Pattern_1/Brand/Brand7.html.
        /// </summary>
        public static string GetFlashTxt()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
            for (int i = 0; i < list.Count; i++)
            {

                flash += "<div class='flash-txt' id='SwitchPicTxt_" + i + "'><h3>";
                if (list[i].Type == 0)
                {
                    flash += "<a href='Pattern_1/Product/Product.aspx?ProId=" + list[i].TypeId + "' target='_blank'  blockid='2131'>";
                }
                else if (list[i].Type == 1)
                {
                    flash += "<a href='Pattern_1/Class/Class.aspx?ClassId=" + list[i].TypeId + "' target='_blank'  blockid='2131'>";


                }
                else if (list[i].Type == 2)
                {
                    // TypeId is concatenated unencoded into the file name.
                    flash += "<a href='Pattern_1/Brand/Brand" + list[i].TypeId + ".html' target='_blank'  blockid='2131'>";

                }
                else
                {
                    flash += "<a href='" + HttpUtility.HtmlAttributeEncode(list[i].OutLink) + "' blockid='2131' target='_blank' >";
                }

                  flash +=HttpUtility.HtmlEncode(list[i].Title.ToString())+ "</a></h3>";
                  flash += "</div>";
               
            }

            return flash;

        }
        #endregion
        #region 根据类型获取商品(最新商品，热销商品)
        /// <summary>
        /// Type is passed straight to the service. Links here use a ../../ prefix, unlike the
        /// Pattern_1/ links in the other builders.
        /// </summary>
        public static string GetNewList(string Type)
        {
            List<SSF_Product> list = new List<SSF_Product>();
            list = MakeDefaultService.GetNewList(Type).ToList();
            string cls= "";
            for (int i = 0; i < list.Count; i++)
            {

                cls +=   "<div class='mb2_rbbone'>";
                cls =cls+ "    <div class='mb2_rbboneimg'><span class='mb2_rbboneimg_tonei'><p><a href='../../Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + MakePublicManager.GetPicOk(list[i].SmallPic, "120","120", list[i].ProName).ToString() + "</a></p></span></div>";
                cls = cls + "    <div class='mb2_rbboneprice'>商城价：<span class='red'><span class='bold'>￥" + MakePublicManager.GetPriceByUserId(list[i].MainPrice).ToString("0.00") + "</span></span></div>";
                cls = cls + "    <div class='mb2_rbbonetitle'><a href='../../Pattern_1/Product/Product.aspx?ProId=" + list[i].Id + "' target='_blank'>" + HttpUtility.HtmlEncode(MakePublicManager.CutString(list[i].ProName, 36)) + "</a></div>";
                cls +=  "</div>";
               
            }

            return cls;

        }
        #endregion
        #region 方法说明:获取浏览记录
        //1131003|2010-12-06 16:53:10&1131014|2010-12-04 16:52:15&1120321|2010-12-03 16:49:24&
        public static string ProView(string str)
        {
            // Renders the browsing history: the first entry becomes a headline with the time
            // elapsed since it was viewed, and the rest become rows of name and month-day. An
            // input such as "A|t1&B|t2&" splits into "A|t1", "B|t2" and a trailing empty entry.
            string cls = "";
            string productview = str;
            // DBNull.Value.ToString() returns an empty string, so both tests reject only empty
            // input.
            if (productview != "" && productview != DBNull.Value.ToString())
            {
                cls += "<div class=mb2_lbt>";
                //获取最新一条浏览
                string first = DefaultManager.GetFistProView(productview);
                string[] pro = first.Split('|');
                if (pro.Length > 0)
                {
                    // pro[0] is a product number. When no product is found, the headline is
                    // skipped but the remaining rows are still built.
                    SSF_Product pt = SSF_ProductManager.GetSSF_ProductByNumber(pro[0]);
                    if (pt != null)
                    {

                        cls += DefaultManager.GetLastViewDate(pro[1].ToString());
                        cls += "前浏览过&nbsp;&nbsp;&nbsp;&nbsp;";
                        cls += "<a href=Pattern_1/Product/Product.aspx?ProId=" + pt.Id + " target=_blank>" + HttpUtility.HtmlEncode(pt.ProName) + "</a>";
                        cls += "&nbsp;&nbsp;&nbsp;&nbsp;";
                        cls += "<a href=Pattern_1/Product/Product.aspx?ProId=" + pt.Id + " target=_blank><span class=cheng>立即查看>></span></a>";
                        cls += "</div>";
                        cls += "<div class=mb2_lbb>";
                    }
                    // The loop starts at 1 because entry 0 has already been used for the headline.
                    List<string> list = GetProView(productview).ToList();
                    for (int i = 1; i < list.Count; i++)
                    {
                        string s = list[i];
                        string[] sy = s.Split('|');
                        // The trailing empty entry left by a final '&' looks up number "", and a
                        // row is written only when that lookup returns a product.
                        SSF_Product spr = SSF_ProductManager.GetSSF_ProductByNumber(sy[0]);
                        if (spr != null)
                        {
                            cls += "<div class=mb2_lbbone>";
                            cls += "<div class=mb2_lbbonel><a href=Pattern_1/Product/Product.aspx?ProId=" + spr.Id + " target=_blank>" + HttpUtility.HtmlEncode(spr.ProName) + "</a></div>";
                            // Month and day are written without zero padding, so month 3 day 5 is
                            // shown as "3-5".
                            cls += "<div class=mb2_lbboner>" + Convert.ToDateTime(sy[1]).Month + "-" + Convert.ToDateTime(sy[1]).Day + "</div>";
                            cls += "<div class=clearer></div>";
                            cls += "</div>";
                        }
                    }
                    cls += "</div>";
                }
                else
                {
                    cls += "暂无浏览记录";
                }
            }
            else
            {
                cls += "暂无浏览记录";
            }
            return cls;
        }

        /// <summary>方法说明:分割浏览记录</summary>
        public static IList<string> GetProView(string ProView)
        {
            IList<string> list = new List<string>();
            // Split keeps empty entries, so a trailing '&' adds an empty string at the end.
            string[] L1 = (ProView).Split('&');
            foreach (string var in L1)
            {
                list.Add(var);
            }
            return list;
        }
        /// <summary>方法说明:获取第一条浏览记录</summary>
        public static string GetFistProView(string ProView)
        {
            List<string> list = GetProView(ProView).ToList();
            if (list.Count > 0)
            {
                return list[0]; 
            }
            else 
            {
                return null;
            }
        }
        //获取浏览时间
        public static string GetLastViewDate(string ViewDate)
        {
            // Chooses the largest unit whose total is greater than 1 and rounds it with
            // Convert.ToInt32, which rounds to the nearest integer and sends halves to the even
            // one. 36 hours is TotalDays 1.5 and gives "2" days; 90 minutes is TotalHours 1.5 and
            // gives "2" hours; exactly one day falls through to "24" hours. Anything of one minute
            // or less, or a view time in the future, gives the final text.
            DateTime DtNow = DateTime.Now;
            DateTime DtView = Convert.ToDateTime(ViewDate);
            TimeSpan DtResult = DtNow - DtView;
            if (DtResult.TotalDays > 1)
            {
                return Convert.ToInt32(DtResult.TotalDays).ToString() + "天";
               
            }
            else if (DtResult.TotalHours > 1)
            {
                return Convert.ToInt32(DtResult.TotalHours).ToString() + "小时";
               
            }
            else if (DtResult.TotalMinutes > 1)
            {
                return Convert.ToInt32(DtResult.TotalMinutes).ToString() + "分钟";
              
            }
            else
            {
                return "不久";
              
            }

        }




        #endregion

        #region 获取默认第一版首页左边帮助信息
        /// <summary>
        /// Builds a line of at most three help links. The first link points to Help.aspx and up to
        /// two more point to Help_1.aspx, joined with " | ". An empty help list gives an empty
        /// string.
        /// </summary>
        public static string GetDefaultFlashLeft()
        {
            string cls = "";
            IList<SSF_Help> help = SSF_HelpManager.GetAllSSF_Helps();
            if (help.Count > 0)
            {
                cls = "<a href='/Pattern_1/Help/Help.aspx?id=" + help[0].Id + "' target='_blank''>" + HttpUtility.HtmlEncode(help[0].Title) + "</a>";
                for (int i = 1; i < 3 && i < help.Count;i++ )
                {
                    cls = cls + " | <a href='/Pattern_1/Help/Help_1.aspx?id=" + help[i].Id + "' target='_blank''>" + HttpUtility.HtmlEncode(help[i].Title) + "</a>";
                }
            }
            return cls;
        }
        #endregion
        #region 获取默认第二版本首页Flash信息

        #region 获取默认第二版本首页Flash
        /// <summary>
        /// Second-version carousel: three lists built from the same carousel data, namely pictures,
        /// empty marker items and titles. Each list has one li per entry with the first marked
        /// 'cur', so the three stay aligned by position. GetNewFlashTxtT still writes one li when
        /// the list is empty.
        /// </summary>
        public static string GetNewFlash()
        {
            string cls = "";
            cls += "<div class='slides' name='__DT'>";
            cls += "<ul class='slide-pic'>";
            cls += GetNewFlashPic();
            cls += "</ul>";
            cls += "<ul class='slide-li op'>";
            cls += GetNewFlashTxtT();
            cls += "</ul>";
            cls += "<ul class='slide-li slide-txt'>";
            cls += GetNewFlashTxt();
            cls += "</ul>";
            cls += "</div>";
            return cls;
        }

        #endregion

        #region 第二版大图URL
        /// <summary>
        /// Emits script statements that use 1-based numbering; two pictures give
        /// "img1.src='…';img2.src='…';". The numbers match the myImageN ids from GetNewFlashPic,
        /// and JavaScriptStringEncode escapes quotes in the URLs.
        /// </summary>
        public static string GetNewFlashPicUrl()
        {

            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
          
            for (int i = 1; i < list.Count+1; i++)
            {

                flash += "img" + i + ".src='" + HttpUtility.JavaScriptStringEncode(list[i-1].OutLinkBigPic.ToString()) + "';";
                
                
            }

            return flash;


        }
        #endregion

        #region 第二版大图
        public static string GetNewFlashPic()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
            // The first slide is built outside the loop and marked 'cur'; an empty carousel
            // list gives an empty string.
            if (list.Count == 0)
            {
                return flash;
            }
            flash += "<li class='cur flashpic'>";
            flash += " <a href='" + HttpUtility.HtmlAttributeEncode(list[0].OutLink) + "' target='_blank' alt='" + HttpUtility.HtmlAttributeEncode(list[0].Title.ToString()) + "' >";
            // src points at images/loading.gif. The real picture URLs are written only by
            // GetNewFlashPicUrl, under the matching imgN number.
            flash += " <img class='flashpic' id='myImage1' src='images/loading.gif' alt='" + HttpUtility.HtmlAttributeEncode(list[0].ShuoMing.ToString()) + "'/>";
            flash += " </a>";
            flash += "</li>";
            // i runs from 2 to Count and reads list[i-1], so the ids continue as myImage2 to
            // myImageN after the first slide.
            for (int i = 2; i < list.Count+1; i++)
            {
                flash += "<li class='flashpic'>";
                flash += " <a href='" + HttpUtility.HtmlAttributeEncode(list[i-1].OutLink) + "' target='_blank' alt='" + HttpUtility.HtmlAttributeEncode(list[i-1].Title.ToString()) + "' >";
                flash += " <img class='flashpic' id='myImage" + i + "' src='images/loading.gif' alt='" + HttpUtility.HtmlAttributeEncode(list[i-1].ShuoMing.ToString()) + "'/>";
                flash += " </a>";
                flash += "</li>";
            }

            return flash;
        }
        #endregion

        #region 第二版大图小标题
        public static string GetNewFlashTxtT()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
            flash += "<li class='cur'>";
            flash += "</li>";
            // Adds one empty li per remaining entry, so the marker count equals the picture count
            // whenever the list is not empty.
            for (int i = 1; i < list.Count; i++)
            {
                flash += "<li>";
                flash += "</li>";

            }

            return flash;
        }
        #endregion

        #region 第二版大图小标题Url
        public static string GetNewFlashTxt()
        {
            List<SSF_DefaultFlash> list = new List<SSF_DefaultFlash>();
            list = MakeDefaultService.GetBigPicList().ToList();
            string flash = "";
            // Also reads list[0] directly, so an empty list gives an empty string, like GetNewFlashPic.
            if (list.Count == 0)
            {
                return flash;
            }
            flash += "<li class='cur'>";
            flash += HttpUtility.HtmlEncode(list[0].Title.ToString());
            flash += "  </li>";
            for (int i = 1; i < list.Count; i++)
            {
                flash += "<li>";
                flash += HttpUtility.HtmlEncode(list[i].Title.ToString());
                flash += "  </li>";

            }

            return flash;
        }
        #endregion

        #endregion
        
    }
}
