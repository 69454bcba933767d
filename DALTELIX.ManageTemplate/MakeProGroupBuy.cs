/*
 * Builds the group-buy page HTML from a stored template. GetProGroupBuyHtml loads the template for
 * the given model type and fills the shared header, footer, breadcrumb, title and link-extension
 * placeholders. It then passes the page through three private fillers in turn. Each filler cuts
 * one marker-delimited block out of the page, appends one copy per group-buy record from its own
 * query, fills that copy from the product, its price rules and its member records, and puts the
 * rendered copies back in place of the block. The filler for open deals also writes back to the
 * data store, closing any deal that has reached its member limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.BLL;
namespace DALTELIX.ManageTemplate
{
    /// <summary>
    /// Stateless static helpers. Each method re-reads config record 1 itself, so the output
    /// reflects the data store at the moment of generation.
    /// </summary>
    public class MakeProGroupBuy
    {

        /// <summary>
        /// 生成团购页
        /// </summary>
        /// <param name="FG"></param>
        /// <returns></returns>
        public static string GetProGroupBuyHtml(string FG)
        {
            /*引用顶部*/
            List<SSF_NavigateBar> TopLi = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList();
            // The nav entry whose address is ProGroupBuy.aspx marks which top menu item the header
            // should highlight.
            SSF_NavigateBar os = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("ProGroupBuy.aspx");
            int typePid0 = 0;
            int typeIndex = 0;
            // typeIndex becomes the 1-based position of the matching entry in the top bar list,
            // e.g. a match at the third entry gives 3. If several entries share the name the last
            // one wins, and with no match it stays 0.
            foreach (SSF_NavigateBar li in TopLi)
            {
                if (li.NavigateName == os.NavigateName)
                {
                    typeIndex = typePid0 + 1;
                }
                typePid0++;
            }
            // Config record 1 supplies the site title and the IsHtml switch used for the link
            // extension.
            SSF_Config os2 = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);

            /*引用顶部*/
            string GroupBuypage = MakePublic.GetModel(FG, "团购页");

            // The model type's MUrl is appended to /HTMLModel to form the asset path that $path$
            // points to.
            SSF_ModelType oss2 = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            GroupBuypage = GroupBuypage.Replace("$path$", "/HTMLModel" + oss2.MUrl);

            // Header and footer are generated for the same model type and inserted whole; the
            // header receives typeIndex as its menu position.
            GroupBuypage = GroupBuypage.Replace("$Header$", MakeTop.GetTopHtml(FG, typeIndex, 0));
            GroupBuypage = GroupBuypage.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));

            // The breadcrumb name comes from nav record 14, a fixed id rather than the entry found
            // above.
            SSF_NavigateBar NavigateName = SSF_NavigateBarManager.GetSSF_NavigateBarById(14);
            GroupBuypage = GroupBuypage.Replace("$NavigateName$", NavigateName.NavigateName);//位置导航名称

            GroupBuypage = GroupBuypage.Replace("$AllTitle$", os2.AllTitle);
            // IsHtml 0 selects dynamic aspx links; any other value selects static html pages.
            if (os2.IsHtml == 0)
            {
                GroupBuypage = GroupBuypage.Replace("$IsHtml$", "aspx");
            }
            else
            {
                GroupBuypage = GroupBuypage.Replace("$IsHtml$", "html");
            }
            GroupBuypage = GroupBuypage.Replace("$AllTitle$", os2.AllTitle);
            // The category navigation is built from a new class object whose Id and Begl are 0,
            // not from a class loaded from data.
            SSF_ProClass PClassg = new SSF_ProClass();
            PClassg.Id = 0;
            PClassg.Begl = 0;
            GroupBuypage = MakeProClass.GetProClassNavigate(GroupBuypage, PClassg);
            //引用商品
            GroupBuypage = GetProGroupBuy(GroupBuypage);
            GroupBuypage = GetProGroupTuanGouBuy(GroupBuypage);
            GroupBuypage = GetProGroupTuanGouBuyEnd(GroupBuypage);

            return GroupBuypage;


        }
        /// <summary>
        /// 生成团购商品
        /// </summary>
        /// <param name="ProGroupBuyHtml">团购页模板</param>
        /// <returns></returns>
        static string GetProGroupBuy(string ProGroupBuyHtml)
        {
            // Renders the open-deal block. Config is read again here because its IsHtml value
            // decides the product link style for each copy.
            SSF_Config os2 = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            // Only the text between these two marker comments is used as the per-deal template.
            string star = "<!--$ProGroupBuybox_star$-->";
            string end = "<!--$ProGroupBuybox_end$-->";
            //取出所需模板
            string str = MakePublic.GetStr(ProGroupBuyHtml, star, end);
            //拼接内容
            StringBuilder stb = new StringBuilder();
            // typePid0 is the 0-based index for $num$ and typeIndex the 1-based index for $count$.
            // Both advance only when a deal is rendered, so closed deals leave no gaps in the
            // numbering.
            int typePid0 = 0;
            int typeIndex = 1;
            //得到所有使用中团购商品
            List<SSF_GroupBuy> SSF_GroupBuys = SSF_GroupBuyManager.GetAllSSF_GroupBuysByUse().ToList();
            // With no in-use deals the builder stays empty, and the block is replaced by nothing.
            if (SSF_GroupBuys.Count > 0)
            {
                foreach (SSF_GroupBuy sgbs in SSF_GroupBuys)
                {
                    // Counts the member records for this product inside the deal's start and end
                    // dates, queried with an empty user id. The count is compared with MaxCount to
                    // decide whether the deal is still open.
                    int  sgbsCount = SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProIdDateCount("", sgbs.ProId, sgbs.BegDate.ToString(), sgbs.EndDate.ToString());

                    #region 如果还没满员
                    // A count below MaxCount renders the deal; a count equal to or above it takes
                    // the else branch, which closes the deal.
                    if (sgbsCount < sgbs.MaxCount)
                    {
                        // The raw block is appended and Replace then runs over the whole builder.
                        // This works because earlier copies already had their tokens substituted,
                        // so only the newest copy still holds placeholders.
                        stb.Append(str);
                        SSF_Product osp = SSF_ProductManager.GetSSF_ProductById(sgbs.ProId);
                        string ProNum = osp.Number;
                        //所有订单
                        List<SSF_ShopCart> AllSSF_ShopCarts = SSF_ShopCartManager.GetAllSSF_ShopCartsByProNumber(ProNum);
                        // Units sold in the deal window. For each cart line with this product
                        // number, the orders for its order id within the window are fetched. Every
                        // cart line in those orders with a matching product number then adds its
                        // ProCount.
                        int sellNum = 0;
                        foreach (SSF_ShopCart oss2 in AllSSF_ShopCarts)
                        {
                            string yys4 = oss2.OderFormId;
                            List<SSF_OrderForm> AllSSF_OrderForms2 = SSF_OrderFormManager.GetAllSSF_OrderForms2(yys4, sgbs.BegDate.ToString(), sgbs.EndDate.ToString());
                            foreach (SSF_OrderForm oss3 in AllSSF_OrderForms2)
                            {
                                string FormId = oss3.FormId;//根据订单编号查询属于该订单的购物车
                                List<SSF_ShopCart> SSF_ShopCarts = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(FormId);
                                if (SSF_ShopCarts.Count > 0)
                                {
                                    foreach (SSF_ShopCart os3 in SSF_ShopCarts)
                                    {
                                        if (ProNum == os3.ProNumber)
                                        {
                                            sellNum = sellNum + os3.ProCount;
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }

                            }

                        }
                        stb = stb.Replace("$sellNum$", Convert.ToString(sellNum));
                        stb = stb.Replace("$MaxContNum$", sgbs.MaxCount.ToString());

                        stb = stb.Replace("$ProId$", osp.Id.ToString());//当前ID
                        // An empty GBTitle falls back to the product's own name.
                        if (sgbs.GBTitle == "")
                        {
                            stb = stb.Replace("$ProName$", osp.ProName);//当前名称
                        }
                        else
                        {
                            stb = stb.Replace("$ProName$", sgbs.GBTitle);//当前名称
                        }
                        stb = stb.Replace("$ProNum$", osp.Number.ToString());//商品编号
                        stb = stb.Replace("$ProPic$", MakeAllClass.MakeImage(osp.FY_Big));//当前图片
                        stb = stb.Replace("$MainPrice$", osp.MainPrice.ToString());//市场价
                        stb = stb.Replace("$MartPrice$", osp.MartPrice.ToString());//商城价
                        stb = stb.Replace("$StartTime$", sgbs.BegDate.ToString());//开始时间
                        stb = stb.Replace("$EndTime$", sgbs.EndDate.ToString());//结束时间

                        // Remaining time is split into its day, hour, minute and second parts. For
                        // example, an end 1 day, 2 hours and 30 minutes away fills 1, 2 and 30
                        // plus the seconds part. Once the end date has passed, the parts are zero
                        // or negative.
                        TimeSpan staff = sgbs.EndDate - DateTime.Now;//获取结束时间于当前时间的差
                        stb = stb.Replace("$tian$", staff.Days.ToString());//天
                        stb = stb.Replace("$xiaoshi$", staff.Hours.ToString());//小时
                        stb = stb.Replace("$Fen$", staff.Minutes.ToString());//分
                        stb = stb.Replace("$miao$", staff.Seconds.ToString());//秒

                        // End-date parts use the plural tokens and start-date parts the singular
                        // ones. No singular token occurs inside its plural (for example $year$ is
                        // not in $years$), so these replacements do not interfere with one
                        // another.
                        stb = stb.Replace("$years$", sgbs.EndDate.Year.ToString());//截止日期年
                        stb = stb.Replace("$months$", sgbs.EndDate.Month.ToString());//截止日期月
                        stb = stb.Replace("$days$", sgbs.EndDate.Day.ToString());//截止日期日
                        stb = stb.Replace("$hourss$", sgbs.EndDate.Hour.ToString());//截止日期时
                        stb = stb.Replace("$munites$", sgbs.EndDate.Minute.ToString());//截止日期分
                        stb = stb.Replace("$seconds$", sgbs.EndDate.Second.ToString());//截止日期秒

                        stb = stb.Replace("$year$", sgbs.BegDate.Year.ToString());//开始日期年
                        stb = stb.Replace("$month$", sgbs.BegDate.Month.ToString());//开始日期月
                        stb = stb.Replace("$day$", sgbs.BegDate.Day.ToString());//开始日期日
                        stb = stb.Replace("$hours$", sgbs.BegDate.Hour.ToString());//开始日期时
                        stb = stb.Replace("$munite$", sgbs.BegDate.Minute.ToString());//开始日期分
                        stb = stb.Replace("$second$", sgbs.BegDate.Second.ToString());//开始日期秒

                        stb = stb.Replace("$Discount$", sgbs.Discount.ToString());//折扣
                        stb = stb.Replace("$num$", typePid0.ToString());//标题的下标

                        stb = stb.Replace("$count$", typeIndex.ToString());//显示的下标

                        // yw1 is Discount divided by 10. With a ratio of 0.8 and a MainPrice of
                        // 100, $jieSheng$ gets 80.00 (price times ratio) and $jieshengzong$ gets
                        // 20.00 (price minus that).
                        decimal yw1 = (sgbs.Discount / 10);//折扣律
                        decimal jieshengde1 = osp.MainPrice * yw1;//可以节省
                        string jieshengde = jieshengde1.ToString();
                        decimal jieshengde2 = osp.MainPrice - jieshengde1;
                        stb = stb.Replace("$jieshengzong$", jieshengde2.ToString("0.00"));//节省总金额

                        stb = stb.Replace("$jieSheng$", jieshengde1.ToString("0.00"));//节省的金额
                        // $ProNav$: when IsMemBuy is 0 and the request carries no Login cookie,
                        // the link goes to the member login page; otherwise it goes to the product
                        // page. The link is an aspx query when IsHtml is 0 and a static
                        // Product_id.html page otherwise. Only the IsMemBuy 0 case reads
                        // HttpContext.Current, so that case needs a live request.
                        if (os2.IsHtml==0)
                        {
                            if (sgbs.IsMemBuy == 0)
                            {
                                if (HttpContext.Current.Request.Cookies["Login"] == null)//如果没有客户登录，产品导航连接到登录
                                {
                                    stb = stb.Replace("$ProNav$", "/Pattern_1/Member/Login.aspx");
                                }
                                else
                                {
                                    stb = stb.Replace("$ProNav$", "/Pattern_1/Product/Product.aspx?proId=" + osp.Id.ToString());//产品导航连接
                                }
                            }
                            else
                            {
                                stb = stb.Replace("$ProNav$", "/Pattern_1/Product/Product.aspx?proId=" + osp.Id.ToString());//产品导航连接
                            }
                        }
                        else
                        {
                            if (sgbs.IsMemBuy == 0)
                            {
                                if (HttpContext.Current.Request.Cookies["Login"] == null)//如果没有客户登录，产品导航连接到登录
                                {
                                    stb = stb.Replace("$ProNav$", "/Pattern_1/Member/Login.aspx");
                                }
                                else
                                {
                                    stb = stb.Replace("$ProNav$", "/Pattern_1/Product/Product_" + osp.Id.ToString() + ".html");//产品导航连接
                                }
                            }
                            else
                            {
                                stb = stb.Replace("$ProNav$", "/Pattern_1/Product/Product_" + osp.Id.ToString() + ".html");//产品导航连接
                            }
                        }


                        #region 团购规则
                        // The shown group price is the highest Price among this deal's rules,
                        // starting from 0. No rules gives 0, and rules of 50, 45 and 40 give 50.
                        List<SSF_GroupPrice> osgp1sss = SSF_GroupPriceManager.GetGroupPricesByGId(sgbs.Id).ToList();
                        decimal NowTuan = 0;
                        if (osgp1sss.Count > 0)
                        {
                            foreach (SSF_GroupPrice osgp1 in osgp1sss)
                            {
                                if (NowTuan <= osgp1.Price)
                                {
                                    NowTuan = osgp1.Price;
                                }
                            }
                        }
                        #endregion

                        #region 计算已经订购人数
                        // The joined count sums Gcount over every member record for the product,
                        // with no date window, unlike the capacity check above.
                        List<SSF_GroupMember> lsgm = SSF_GroupMemberManager.GetSSF_GroupMemberByProId(osp.Id);
                        int count = 0;

                        if (lsgm.Count > 0)
                        {
                            foreach (SSF_GroupMember item in lsgm)
                            {
                                count += item.Gcount;
                            }
                        }

                        #endregion

                        stb = stb.Replace("$NowGroupPrice$", "￥:" + NowTuan.ToString());//当前价格
                        stb = stb.Replace("$JoinManCnt$", count.ToString());//已订购人数
                        // Both indices move only here, after a copy has been fully filled.
                        typePid0++;
                        typeIndex++;
                    }

                    #endregion

                    #region 如果满员
                    else
                    {
                        // For a full deal, State is set to 0 and saved, so generating the page
                        // changes stored data. The deal gets no copy in the output.
                        sgbs.State = 0;
                        SSF_GroupBuyManager.ModifySSF_GroupBuy(sgbs);
                    }
                    #endregion
                }
            }
            // Every occurrence of the extracted block text in the page is replaced by the
            // concatenated rendered copies.
            ProGroupBuyHtml = ProGroupBuyHtml.Replace(str, stb.ToString());
            return ProGroupBuyHtml;
        }
        static string GetProGroupTuanGouBuy(string ProGroupTuanBuyHtml)
        {
            // Renders the Nest-prefixed block from the TuanGou3 query. Unlike the open-deal block,
            // it checks no capacity, changes no stored state, reads no cookie and fills only
            // start-date parts. Its links always go to the product page.
            SSF_Config os2 = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string star = "<!--$ProGroupTuanGouBuybox_star$-->";
            string end = "<!--$ProGroupTuanGouBuybox_end$-->";
            //取出所需模板
            string str = MakePublic.GetStr(ProGroupTuanBuyHtml, star, end);
            //拼接内容
            StringBuilder stb = new StringBuilder();
            // 0-based index written to $Nestnum$, one step per deal.
            int typePid0 = 0;

            //得到所有使用中团购商品
            List<SSF_GroupBuy> SSF_GroupBuys = SSF_GroupBuyManager.GetAllSSF_GroupBuysByUseTuanGou3().ToList();
            if (SSF_GroupBuys.Count > 0)
            {
                foreach (SSF_GroupBuy sgbs in SSF_GroupBuys)
                {
                    // Uses the same append-then-replace pattern, which relies on earlier copies
                    // having no tokens left.
                    stb.Append(str);
                    SSF_Product osp = SSF_ProductManager.GetSSF_ProductById(sgbs.ProId);
                    stb = stb.Replace("$NestProId$", osp.Id.ToString());//当前ID
                    if (sgbs.GBTitle == "")
                    {
                        stb = stb.Replace("$NestProName$", osp.ProName);//当前名称
                    }
                    else
                    {
                        stb = stb.Replace("$NestProName$", sgbs.GBTitle);//当前名称
                    }
                    stb = stb.Replace("$NestProNum$", osp.Number.ToString());//商品编号
                    stb = stb.Replace("$NestProPic$", MakeAllClass.MakeImage(osp.FY_Big));//当前图片
                    stb = stb.Replace("$NestMainPrice$", osp.MainPrice.ToString());//市场价
                    stb = stb.Replace("$NestMartPrice$", osp.MartPrice.ToString());//商城价
                    stb = stb.Replace("$NestStartTime$", sgbs.BegDate.ToString());//开始时间
                    stb = stb.Replace("$NestEndTime$", sgbs.EndDate.ToString());//结束时间

                    stb = stb.Replace("$Nestyear$", sgbs.BegDate.Year.ToString());//开始日期年
                    stb = stb.Replace("$Nestmonth$", sgbs.BegDate.Month.ToString());//开始日期月
                    stb = stb.Replace("$Nestday$", sgbs.BegDate.Day.ToString());//开始日期日
                    stb = stb.Replace("$Nesthours$", sgbs.BegDate.Hour.ToString());//开始日期时
                    stb = stb.Replace("$Nestmunite$", sgbs.BegDate.Minute.ToString());//开始日期分
                    stb = stb.Replace("$Nestsecond$", sgbs.BegDate.Second.ToString());//开始日期秒


                    stb = stb.Replace("$NestDiscount$", sgbs.Discount.ToString());//折扣
                    stb = stb.Replace("$Nestnum$", typePid0.ToString());//标题的下标



                    // The saved amount is MainPrice times Discount divided by 10, e.g. 100 with a
                    // ratio of 0.8 gives 80.00.
                    decimal yw1 = (sgbs.Discount / 10);//折扣律
                    decimal jieshengde1 = osp.MainPrice * yw1;//可以节省
                    stb = stb.Replace("$NestjieSheng$", jieshengde1.ToString("0.00"));//节省的金额
                    // The link style follows IsHtml alone, since this block has no member-only
                    // login branch.
                    if (os2.IsHtml==0)
                    {
                        stb = stb.Replace("$NestProNav$", "/Pattern_1/Product/Product.aspx?proId=" + osp.Id.ToString());//产品导航连接
                    }
                    else
                    {
                        stb = stb.Replace("$NestProNav$", "/Pattern_1/Product/Product_" + osp.Id.ToString() + ".html");//产品导航连接
                    }
                    #region 团购规则
                    // Takes the highest rule price starting from 0, as in the open-deal block.
                    List<SSF_GroupPrice> osgp1sss = SSF_GroupPriceManager.GetGroupPricesByGId(sgbs.Id).ToList();
                    decimal NowTuan = 0;
                    if (osgp1sss.Count > 0)
                    {
                        foreach (SSF_GroupPrice osgp1 in osgp1sss)
                        {
                            if (NowTuan <= osgp1.Price)
                            {
                                NowTuan = osgp1.Price;
                            }
                        }
                    }
                    #endregion

                    #region 计算已经订购人数
                    // Sums Gcount over all member records for the product, without a date filter.
                    List<SSF_GroupMember> lsgm = SSF_GroupMemberManager.GetSSF_GroupMemberByProId(osp.Id);
                    int count = 0;

                    if (lsgm.Count > 0)
                    {
                        foreach (SSF_GroupMember item in lsgm)
                        {
                            count += item.Gcount;
                        }
                    }

                    #endregion

                    // These tokens have the same names as in the open-deal block. They do not
                    // clash, because this Replace touches only this filler's builder.
                    stb = stb.Replace("$NowGroupPrice$", "￥:" + NowTuan.ToString());//当前价格
                    stb = stb.Replace("$JoinManCnt$", count.ToString());//已订购人数
                    typePid0++;

                }
            }
            ProGroupTuanBuyHtml = ProGroupTuanBuyHtml.Replace(str, stb.ToString());
            return ProGroupTuanBuyHtml;
        }
        static string GetProGroupTuanGouBuyEnd(string ProGroupTuanBuyHtml)
        {
            // Renders the End-prefixed block from the TuanGou2 query. It adds the deal description
            // and end-date parts, and like the Nest block it neither checks capacity nor changes
            // stored data.
            SSF_Config os2 = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            string star = "<!--$ProGroupTuanGouEndBuybox_star$-->";
            string end = "<!--$ProGroupTuanGouEndBuybox_end$-->";
            //取出所需模板
            string str = MakePublic.GetStr(ProGroupTuanBuyHtml, star, end);
            //拼接内容
            StringBuilder stb = new StringBuilder();
            int typePid0 = 0;
            // The 1-based value written to $num$ inside this block.
            int typeIndex = 1;
            //得到所有使用中团购商品
            List<SSF_GroupBuy> SSF_GroupBuys = SSF_GroupBuyManager.GetAllSSF_GroupBuysByUseTuanGou2().ToList();
            if (SSF_GroupBuys.Count > 0)
            {
                foreach (SSF_GroupBuy sgbs in SSF_GroupBuys)
                {
                    stb.Append(str);
                    SSF_Product osp = SSF_ProductManager.GetSSF_ProductById(sgbs.ProId);
                    stb = stb.Replace("$EndProId$", osp.Id.ToString());//当前ID
                    if (sgbs.GBTitle == "")
                    {
                        stb = stb.Replace("$EndProName$", osp.ProName);//当前名称
                    }
                    else
                    {
                        stb = stb.Replace("$EndProName$", sgbs.GBTitle);//当前名称
                    }
                    // The deal description is inserted as stored, with no fallback when it is
                    // empty.
                    stb = stb.Replace("$GroupBuyDescription$", sgbs.Description);//团购简介
                    stb = stb.Replace("$EndProNum$", osp.Number.ToString());//商品编号
                    stb = stb.Replace("$EndProPic$", MakeAllClass.MakeImage(osp.FY_Big));//当前图片
                    stb = stb.Replace("$EndMainPrice$", osp.MainPrice.ToString());//市场价
                    stb = stb.Replace("$EndMartPrice$", osp.MartPrice.ToString());//商城价
                    stb = stb.Replace("$EndStartTime$", sgbs.BegDate.ToString());//开始时间
                    stb = stb.Replace("$EndEndTime$", sgbs.EndDate.ToString());//结束时间

                    stb = stb.Replace("$Endyear$", sgbs.EndDate.Year.ToString());//截止日期年
                    stb = stb.Replace("$Endmonth$", sgbs.EndDate.Month.ToString());//截止日期月
                    stb = stb.Replace("$Endday$", sgbs.EndDate.Day.ToString());//截止日期日
                    stb = stb.Replace("$Endhours$", sgbs.EndDate.Hour.ToString());//截止日期时
                    stb = stb.Replace("$Endmunite$", sgbs.EndDate.Minute.ToString());//截止日期分
                    stb = stb.Replace("$Endsecond$", sgbs.EndDate.Second.ToString());//截止日期秒

                    stb = stb.Replace("$EndDiscount$", sgbs.Discount.ToString());//折扣
                    // $Endnum$ receives the list's total count, so every copy shows the same
                    // number, e.g. 3 when the query returns three deals.
                    stb = stb.Replace("$Endnum$", SSF_GroupBuys.Count.ToString());//标题的下标

                    stb = stb.Replace("$num$", typeIndex.ToString());//显示的下标


                    // Same saved-amount formula as the other blocks: MainPrice times Discount
                    // divided by 10.
                    decimal yw1 = (sgbs.Discount / 10);//折扣律
                    decimal jieshengde1 = osp.MainPrice * yw1;//可以节省
                    stb = stb.Replace("$EndjieSheng$", jieshengde1.ToString("0.00"));//节省的金额


                    // IsHtml 0 gives an aspx query link; any other value gives a static
                    // Product_id.html link.
                    if (os2.IsHtml==0)
                    {
                        stb = stb.Replace("$EndProNav$", "/Pattern_1/Product/Product.aspx?proId=" + osp.Id.ToString());//产品导航连接
                    }
                    else
                    {
                        stb = stb.Replace("$EndProNav$", "/Pattern_1/Product/Product_" + osp.Id.ToString() + ".html");//产品导航连接
                    }
                    #region 团购规则
                    // Takes the highest rule price, or 0 when the deal has no rules.
                    List<SSF_GroupPrice> osgp1sss = SSF_GroupPriceManager.GetGroupPricesByGId(sgbs.Id).ToList();
                    decimal NowTuan = 0;
                    if (osgp1sss.Count > 0)
                    {
                        foreach (SSF_GroupPrice osgp1 in osgp1sss)
                        {
                            if (NowTuan <= osgp1.Price)
                            {
                                NowTuan = osgp1.Price;
                            }
                        }
                    }
                    #endregion

                    #region 计算已经订购人数
                    // The joined count covers all member records for the product, regardless of
                    // date.
                    List<SSF_GroupMember> lsgm = SSF_GroupMemberManager.GetSSF_GroupMemberByProId(osp.Id);
                    int count = 0;

                    if (lsgm.Count > 0)
                    {
                        foreach (SSF_GroupMember item in lsgm)
                        {
                            count += item.Gcount;
                        }
                    }

                    #endregion

                    // Uses End-prefixed tokens for the price and joined count, computed the same
                    // way as in the other blocks.
                    stb = stb.Replace("$EndNowGroupPrice$", "￥:" + NowTuan.ToString());//当前价格
                    stb = stb.Replace("$EndJoinManCnt$", count.ToString());//已订购人数
                    typePid0++;
                    typeIndex++;
                }
            }
            // The extracted block text is replaced by the rendered copies, or removed when the
            // query returned nothing.
            ProGroupTuanBuyHtml = ProGroupTuanBuyHtml.Replace(str, stb.ToString());
            return ProGroupTuanBuyHtml;
        }
    }
}
