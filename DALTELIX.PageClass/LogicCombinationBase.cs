/*
 * Turns lists of query rows into HTML list rows for a listing page, and appends property or
 * specification definitions to binary files and returns their row markup. CombinationTemplateBase
 * picks one private builder by a template key. Each builder walks the list of dictionaries and
 * formats a fixed HTML row for every dictionary with more than one entry. It counts the
 * single-entry dictionaries whose conMes flag is true, and returns the joined rows or "ok".
 * Several builders pass stored codes through a helper object to get display text. The two public
 * methods taking an SSF_Property read, extend and rewrite a list kept under ../LogicFiles/,
 * resolved through the current request, so they need a live HttpContext.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using System.IO;
using System.Runtime.Serialization.Formatters.Binary;


using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// Holds no fields. Every call builds its own StringBuilder and helper objects, so the list
    /// builders keep nothing between calls and can be called in any order. The only lasting state
    /// is on disk, in property.bin and Specification.bin, which the two SSF_Property methods read
    /// and rewrite on each call.
    /// </summary>
    public static class LogicCombinationBase
    {
        #region 选中删除
		///<SUMMARY> 
		/// 调用模版选择指定页面进行相应的操作
		///</SUMMARY> 
        /// <param name="ldso">原模型</param>
        /// <param name="templeteStyle">模板样式</param>
        public static string CombinationTemplateBase(List<Dictionary<string, object>> ldso, string templeteStyle)
        {
            //根据传进的类型参数调用相应的方法
            string response = "";
            // The key is compared as an exact, case-sensitive string, so "torderform" matches no
            // case and lands in default. Some keys reach builders with different names:
            // "VProductView" goes to templateProRetrieve, "cx" to templateProList, "TBulletin" to
            // templateGg, "TTimeToBuy" to templateCxDate and "TCouponList" to
            // templateCreateCoupon. The list is handed over unchanged.
            switch (templeteStyle)
            {
            //订单
            case "TOrderForm":  response = templateTTOrderForm(ldso);
                   // The order builder reads twelve keys per data row. If any one is missing, a
                   // KeyNotFoundException leaves this switch, so no partial markup is returned.
                   break;
            //资讯
            case "TSourceMessage":  response = templateTTSourceMessage(ldso);
                   break;
            //库存操作
            case "TStocks":  response = templateTTStocks(ldso);
                   break;
            //平台设置
            case "VProductView":  response = templateProRetrieve(ldso);
                   // VProductView and cx read the same thirteen product keys in the same order.
                   // The first gets the delete-only markup of templateProRetrieve; the second gets
                   // the markup with double-click titles and an edit link.
                   break;
            //线下平台设置
            case "cx":  response = templateProList(ldso);
                   break;
            //会员管理
            case "TMember":  response = templateMember(ldso);
                   break;
            // TFinancing, TIntegral and TWthdraw each build a fresh MemberPublic. They differ in
            // the amount column they read: Money, Integral, or Money together with a verify state.
            case "TFinancing":  response = templateMemberFinancing(ldso);
                   break;
            case "TIntegral":  response = templateMemberIntegral(ldso);
                   break;
            case "TWthdraw":  response = templateMemberWthdraw(ldso);
                   break;
            case "TPayOnline":  response = templateTPayOnline(ldso);
                   break;
            case "TPopularize":  response = templateTPopularize(ldso);
                   break;
            case "TTCPopularize":  response = templateTTCPopularize(ldso);
                   break;
            // The "ml" and "al" keys produce the same row markup from the same four keys, Id,
            // UserId, LiginIp and LoginTime, through two separate builders.
            case "ml":  response = templateMemberLoginLog(ldso);
                   break;
            //文章
            case "TNews":  response = templateNews(ldso);
                   break;
            case "TBulletin":  response = templateGg(ldso);
                   break;
            //帮助
            case "THelp":  response = templateHelpList(ldso);
                   break;
            //留言
            case "TMessage":  response = templateMessageList(ldso);
                   break;
            //产品评论
            case "TConsultation":  response = templateTConsultation(ldso);
                   break;
            case "TProReview":  response = templateTProReview(ldso);
                   break;
            case "TBuyRecord":  response = templateTBuyRecord(ldso);
                   break;
            //优惠促销
            case "TGift":  response = templateGift(ldso);
                   break;
            case "TCoupon":  response = templateCoupon(ldso);
                   break;
            // TCouponList goes to templateCreateCoupon, the builder for rows with Account and
            // Password per entry, not to templateCoupon.
            case "TCouponList":  response = templateCreateCoupon(ldso);
                   break;
            case "TActivity":  response = templateActivity(ldso);
                   break;
            case "TGroupBuy":  response = templateGroupBuy(ldso);
                   break;
            case "TTimeToBuy":  response = templateCxDate(ldso);
                   break;
            case "dp":  response = templateDPSellPro(ldso);
                   break;
            case "TShortMessageThink":  response = templateShortMessageThink(ldso);
                   break;
            case "TProKind":  response = templateTProKind(ldso);
                   break;
            case "TStandard":  response = templateTStandard(ldso);
                   break;
            //物流信息
            case "TLogisticsCompany":  response = templateTLogisticsCompany(ldso);
                   break;
            case "al":  response = templateAdminLoginLog(ldso);
                   break;
            case "TUnitAdd":  response = templateTUnitAdd(ldso);
                   break;
            // These *Add keys reach the private list builders. templateCreateTSearchKeyAdd also
            // has a public overload taking an SSF_Property, but overload resolution on the List
            // argument means this case always calls the list version.
            case "TNewsTypeAdd":  response = templateCreateTNewsTypeAdd(ldso);
                   break;
            case "THelpTypeADD":  response = templateCreateTHelpTypeADD(ldso);
                   break;
            case "TSearchKeyAdd":  response = templateCreateTSearchKeyAdd(ldso);
                   break;
            case "TConUsAdd":  response = templateCreateTConUsAdd(ldso);
                   break;
            case "TProTagAdd":  response = templateCreateTProTagAdd(ldso);
                   break;

            // A key that matches no case returns "ok" without reading ldso. That is the same text
            // any builder returns for an empty list, so the caller sees the two alike.
            default:  response = "ok";
                   break;
            }
            // The result is concatenated row markup, "ok", or an empty string. Nothing here
            // catches exceptions, so one thrown inside a builder reaches the caller.
            return response;

        }
		///<SUMMARY>
		/// 模版类型 订单模版
		///</SUMMARY> 
        private static string templateTTOrderForm(List<Dictionary<string, object>> ldso)
        {
            //引用会需要的权限类
            OrderPublic part = new OrderPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Each dictionary is one query row. One with two or more entries is rendered; one with
            // a single entry or none is read as a status marker and must carry a "conMes" key, or
            // the indexer throws KeyNotFoundException. A null ldso throws NullReferenceException
            // here, and a key present with a null value throws at its ToString call.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // The split is by entry count alone. A data row that happens to hold a single
                // column, say only Id, is taken as a marker and then throws on the missing conMes
                // key.
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:15%\">{1}</div><div class=\"down2\" style=\" width:11%\">{2}</div><div class=\"down3\" style=\" width:6%\">{3}</div><div class=\"down3\" style=\" width:6%\">{4}</div><div class=\"down3\" style=\" width:6%\">{5}</div><div class=\"down4\" style=\" width:6%\">{6}</div><div class=\"down5\" style=\" width:8%\">{7}</div><div class=\"down6\" style=\" width:8%\">{8}</div><div class=\"down7\" style=\" width:8%\">{9}</div><div class=\"down8\" style=\" width:8%\">{10}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"OrderEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // Eleven arguments fill {0}..{10}, and {0}, the Id, is reused in the checkbox
                    // value, the OrderEdit link and the DEL attribute. ZFState, FHState, EndState,
                    // PayType and PostType are turned to strings and parsed with Convert.ToInt32,
                    // so a stored 2 reaches its OrderPublic helper as 2, while an empty or
                    // non-numeric value throws FormatException. GetSSF_OrderTState takes the state
                    // and FormId strings. UserId and GatherName pass through HtmlEncode, so angle
                    // brackets and ampersands arrive as entities.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), part.GetSSF_OrderTState(dsoModel["ProGroupBuySecKillState"].ToString(), dsoModel["FormId"].ToString()), HttpUtility.HtmlEncode(dsoModel["UserId"].ToString()), part.GetOrderFormZFState(Convert.ToInt32(dsoModel["ZFState"].ToString())), part.GetOrderFormFHState(Convert.ToInt32(dsoModel["FHState"].ToString())), part.GetOrderFormEndState(Convert.ToInt32(dsoModel["EndState"].ToString())), dsoModel["Price"].ToString(), HttpUtility.HtmlEncode(dsoModel["GatherName"].ToString()), part.GetPayType(Convert.ToInt32(dsoModel["PayType"].ToString())), part.GetPostType(Convert.ToInt32(dsoModel["PostType"].ToString())), dsoModel["AddDate"].ToString());


                }
                else
                {
                    // Convert.ToBoolean passes a boxed bool through and parses "True" or "False"
                    // in any case. A null value gives false; any other string, such as "1", throws
                    // FormatException.
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        // Only true markers are counted. A false marker stays uncounted, and that
                        // is what later keeps "ok" from being written.
                        ++conMesses;
                    }
                }
            }


            // The "ok" check runs only when no data row was appended. Once any row exists, the
            // markers are ignored and the rows are returned as they are.
            if (response.ToString() == "")
            {
                // Worked cases: an empty list gives 0 == 0 and returns "ok"; two markers both true
                // give 2 == 2 and "ok"; one true and one false marker give 1 != 2 and an empty
                // string. The same tail closes every list builder below.
                if (conMesses == ldso.Count)
                {
                    // Appending to the still-empty builder makes the whole result exactly "ok".
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		///<SUMMARY>
		/// 模版类型 供应商模版
		///</SUMMARY> 
        private static string templateTTSourceMessage(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            SourceMassagePublic part = new SourceMassagePublic();

            // Follows the same row-or-marker scheme as the order builder. SourceMassagePublic is
            // consulted only for the contact column.
            StringBuilder response = new StringBuilder();
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:6%\">{0}</div><div class=\"down3\" style=\" width:15%\">{1}</div><div class=\"down4\" style=\" width:12%\">{2}</div><div class=\"down5\" style=\" width:10%\">{3}</div><div class=\"down8\" style=\" width:15%\">{4}</div><div class=\"down8\" style=\" width:20%\">{5}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"SourceMessageSetEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Arguments fill {0}..{5}. {0} appears in the checkbox, the first visible
                    // column, the SourceMessageSetEdit link and DEL, so the Id shows twice on
                    // screen. GetPass takes Mobile and Phone together, and its single result fills
                    // {3}. ShopName, PerName, Code and reMouver are HTML-encoded. The action link
                    // text is 查看, view, rather than 编辑, edit.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), HttpUtility.HtmlEncode(dsoModel["ShopName"].ToString()), HttpUtility.HtmlEncode(dsoModel["PerName"].ToString()), part.GetPass(dsoModel["Mobile"].ToString(),dsoModel["Phone"].ToString()), HttpUtility.HtmlEncode(dsoModel["Code"].ToString()), HttpUtility.HtmlEncode(dsoModel["reMouver"].ToString()));

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                // With no rendered rows, "ok" needs every entry to be a true marker. Three markers
                // with one false give 2 != 3 and an empty string.
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		///<SUMMARY>
		/// 模版类型 商品模版
		///</SUMMARY> 
        private static string templateProList(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            ProListPublic part = new ProListPublic();

            // Builds the product rows for the "cx" key. ProListPublic supplies the picture cell
            // and the text for the five flag columns.
            StringBuilder response = new StringBuilder();
            // Counts true markers only. It is compared with the full ldso.Count, but that
            // comparison is reached only when no data row was rendered, so at that point every
            // entry was a marker.
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {
                    // Cells {2}, {3}, {5} and {6} carry a pointer cursor and the 双击修改
                    // (double-click to edit) title; they hold Number, ProName, MainPrice and
                    // Stocks. The markup carries only these attributes, no handler. Widths match
                    // templateProRetrieve cell for cell and sum to 97.6%.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{1}</div><div class=\"down3\" style=\" width:12%; cursor:pointer;\" title=\"双击修改\">{2}</div><div class=\"down4\" style=\" width:20%; cursor:pointer;\" title=\"双击修改\">{3}</div><div class=\"down5\" style=\" width:6%\">{4}</div><div class=\"down6\" style=\" width:6%; cursor:pointer;\" title=\"双击修改\">{5}</div><div class=\"down7\" style=\" width:4%; cursor:pointer;\" title=\"双击修改\">{6}</div><div class=\"down7\" style=\" width:4%\">{7}</div><div class=\"down7\" style=\" width:4%\">{8}</div><div class=\"down7\" style=\" width:4%\">{9}</div><div class=\"down7\" style=\" width:4%\">{10}</div><div class=\"down7\" style=\" width:4%\">{11}</div><div class=\"down8\" style=\" width:9%\">{12}</div><div class=\"down9\" style=\" width:12.6%\"><a href=\"javascript:void(0);\"  Ahref=\"ProEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // Thirteen arguments fill {0}..{12}. GetImg gets the SmallPic path plus the Id
                    // through Convert.ToInt32, so an Id outside the Int32 range throws
                    // OverflowException. The flags OnRack, ToHotX, ToNew, ToGood and ToHotP each
                    // go through Show in their string form. AddDate is parsed with
                    // Convert.ToDateTime and printed with ToShortDateString, which drops the time
                    // of day and follows the current culture's short pattern.
                    response.AppendFormat(
                       dataRow
                      , dsoModel["Id"].ToString()
                      , dsoModel["OrderId"].ToString()
                      , dsoModel["Number"].ToString()
                      , dsoModel["ProName"].ToString()
                      , part.GetImg(dsoModel["SmallPic"].ToString(), Convert.ToInt32(dsoModel["Id"]))
                      , dsoModel["MainPrice"].ToString()
                      , dsoModel["Stocks"].ToString()
                      , part.Show(dsoModel["OnRack"].ToString())
                      , part.Show(dsoModel["ToHotX"].ToString())
                      , part.Show(dsoModel["ToNew"].ToString())
                      , part.Show(dsoModel["ToGood"].ToString())
                      , part.Show(dsoModel["ToHotP"].ToString())
                      , Convert.ToDateTime(dsoModel["AddDate"]).ToShortDateString()
                  );
                }
                else
                {
                    // A one-entry dictionary here must still carry conMes; a product row cut down
                    // to a single column throws at this lookup.
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		///<SUMMARY>
		/// 模版类型 平台设置模版
		///</SUMMARY> 
        private static string templateProRetrieve(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            ProListPublic part = new ProListPublic();

            // Reads the same thirteen keys in the same order as templateProList, for the
            // "VProductView" key.
            StringBuilder response = new StringBuilder();
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{1}</div><div class=\"down3\" style=\" width:12%\">{2}</div><div class=\"down4\" style=\" width:20%\">{3}</div><div class=\"down5\" style=\" width:6%\">{4}</div><div class=\"down6\" style=\" width:6%\">{5}</div><div class=\"down7\" style=\" width:4%\">{6}</div><div class=\"down7\" style=\" width:4%\">{7}</div><div class=\"down7\" style=\" width:4%\">{8}</div><div class=\"down7\" style=\" width:4%\">{9}</div><div class=\"down7\" style=\" width:4%\">{10}</div><div class=\"down7\" style=\" width:4%\">{11}</div><div class=\"down8\" style=\" width:9%\">{12}</div><div class=\"down9\" style=\" width:12.6%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // The argument list is identical to the cx builder's, so a change to the
                    // column order has to be made in both builders to keep the two listings
                    // matching. This template drops the double-click titles and the edit link,
                    // leaving delete as the only action.
                    response.AppendFormat(
                       dataRow
                      , dsoModel["Id"].ToString()
                      , dsoModel["OrderId"].ToString()
                      , dsoModel["Number"].ToString()
                      , dsoModel["ProName"].ToString()
                      , part.GetImg(dsoModel["SmallPic"].ToString(), Convert.ToInt32(dsoModel["Id"]))
                      , dsoModel["MainPrice"].ToString()
                      , dsoModel["Stocks"].ToString()
                      , part.Show(dsoModel["OnRack"].ToString())
                      , part.Show(dsoModel["ToHotX"].ToString())
                      , part.Show(dsoModel["ToNew"].ToString())
                      , part.Show(dsoModel["ToGood"].ToString())
                      , part.Show(dsoModel["ToHotP"].ToString())
                      , Convert.ToDateTime(dsoModel["AddDate"]).ToShortDateString()
                  );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            // As in every builder, "ok" needs both an empty StringBuilder and a count of true
            // markers equal to ldso.Count.
            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		
		///<SUMMARY>
		/// 模版类型 库存模版
		///</SUMMARY> 
        private static string templateTTStocks(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            ProCInStocksPublic part = new ProCInStocksPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Each data row needs six distinct keys: Id, ProNumber, ProName, Num, AdminId and
            // AddDate. ProNumber is read twice, once for display and once for the GetProStocks
            // call.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:6%\">{0}</div><div class=\"down3\" style=\" width:12%\">{1}</div><div class=\"down4\" style=\" width:25%\">{2}</div><div class=\"down5\" style=\" width:8%\">{3}</div><div class=\"down6\" style=\" width:8%\">{4}</div><div class=\"down7\" style=\" width:8%\">{5}</div><div class=\"down8\" style=\" width:15%\">{6}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // {4} is whatever ProCInStocksPublic.GetProStocks returns for the row's
                    // ProNumber, so each rendered row makes one call into that helper, while Num
                    // beside it is the row's own stored value. AddDate is printed by its own
                    // ToString, with no short-date trimming. The delete anchor carries
                    // Ahref="javascript:void(0)" in place of an edit page.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), dsoModel["ProNumber"].ToString(), dsoModel["ProName"].ToString(), dsoModel["Num"].ToString(), part.GetProStocks(dsoModel["ProNumber"].ToString()), dsoModel["AdminId"].ToString(), dsoModel["AddDate"].ToString());


                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 类目模版
		///</SUMMARY> 
        private static string templateTProKind(List<Dictionary<string, object>> ldso)
        {

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // The simplest builder shape: no helper object and two keys per data row.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:15%\">{1}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"ProKindEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Id fills the checkbox, the visible first column, the ProKindEdit link and
                    // DEL. KindName goes into {1} as stored.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), dsoModel["KindName"].ToString());

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 规格模版
		///</SUMMARY> 
        private static string templateTStandard(List<Dictionary<string, object>> ldso)
        {

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:15%\">{1}</div><div class=\"down4\" style=\" width:15%\">{2}</div><div class=\"down5\" style=\" width:15%\">{3}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"StandardEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Four keys map straight to {0}..{3}: Id, StandardName, TypeId and OrderId,
                    // with no lookup. TypeId therefore appears as its raw stored value, not as a
                    // name.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), dsoModel["StandardName"].ToString(), dsoModel["TypeId"].ToString(), dsoModel["OrderId"].ToString());

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }

		
		///<SUMMARY>
		/// 模版类型 会员模版
		///</SUMMARY> 
        private static string templateMember(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            MemberPublic part = new MemberPublic();

            // Builds member rows with three MemberPublic lookups per row, GetDJByJF, GetOrderCount
            // and GetTC, so a list of n members makes 3n helper calls.
            StringBuilder response = new StringBuilder();
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{0}</div><div class=\"down3\" style=\" width:12%;cursor:pointer;\" title=\"双击修改\">{1}</div><div class=\"down4\" style=\" width:10%\">{2}</div><div class=\"down5\" style=\" width:5%\">{3}</div><div class=\"down6\" style=\" width:5%;cursor:pointer;\" title=\"双击修改\">{4}</div><div class=\"down7\" style=\" width:5%\">{5}</div><div class=\"down8\" style=\" width:5%\">{6}</div><div class=\"down8\" style=\" width:7%\"><a href=\"javascript:void(0);\"  Ahref=\"FinancingList.aspx?id={1}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>点击查看</a></div><div class=\"down8\" style=\" width:7%\"><a href=\"javascript:void(0);\"  Ahref=\"IntegralList.aspx?id={1}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>点击查看</a></div><div class=\"down8\" style=\" width:7%\"><a href=\"javascript:void(0);\"  Ahref=\"WthdrawList.aspx?id={1}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>点击查看</a></div><div class=\"down8\" style=\" width:12%\">{7}</div><div class=\"down9\" style=\" width:15%\"><a href=\"javascript:void(0);\"  Ahref=\"MemberShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0);\"  Ahref=\"MemberEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    // The encoded UserId in {1} is reused inside the FinancingList, IntegralList
                    // and WthdrawList query strings, so those links carry the HTML-encoded form.
                    // GetDJByJF gets JF as Int64 and DJ as Int32, while GetOrderCount and GetTC
                    // receive the raw UserId. MyCount is converted to decimal and formatted
                    // "0.00", so 12.5 prints as 12.50 and 3 as 3.00. JF prints as stored next to
                    // the GetDJByJF result.
                    response.AppendFormat(dataRow
                      , dsoModel["Id"].ToString()
                      , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                      , part.GetDJByJF(Convert.ToInt64(dsoModel["JF"]), Convert.ToInt32(dsoModel["DJ"]))
                      , part.GetOrderCount(dsoModel["UserId"].ToString())
                      , dsoModel["JF"].ToString()
                      , Convert.ToDecimal(dsoModel["MyCount"]).ToString("0.00")
                      , part.GetTC(dsoModel["UserId"].ToString())
                      , dsoModel["RegDate"].ToString()
                  );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();

        }
		
		
		///<SUMMARY>
		/// 模版类型 会员财务扣款模版
		///</SUMMARY> 
        private static string templateMemberFinancing(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            MemberPublic part = new MemberPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Rows here and in templateMemberIntegral share one markup; only the amount key
            // differs.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {

                    // Six placeholders, {0}..{5}. The 26% cell holds the encoded Remark and is the
                    // widest cell on the row.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{0}</div><div class=\"down3\" style=\" width:15%\">{1}</div><div class=\"down4\" style=\" width:10%\">{2}</div><div class=\"down5\" style=\" width:10%\">{3}</div><div class=\"down6\" style=\" width:26%\">{4}</div><div class=\"down8\" style=\" width:15%\">{5}</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    // GetOperateType turns the IsType string into the text for {2}. Money is
                    // printed as stored, without the 0.00 formatting used for MyCount in the
                    // member list.
                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                       , part.GetOperateType(dsoModel["IsType"].ToString())
                       , dsoModel["Money"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["Remark"].ToString())
                       , dsoModel["AddDate"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		///<SUMMARY>
		/// 模版类型 会员积分信息模版
		///</SUMMARY> 
        private static string templateMemberIntegral(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            MemberPublic part = new MemberPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{0}</div><div class=\"down3\" style=\" width:15%\">{1}</div><div class=\"down4\" style=\" width:10%\">{2}</div><div class=\"down5\" style=\" width:10%\">{3}</div><div class=\"down6\" style=\" width:26%\">{4}</div><div class=\"down8\" style=\" width:15%\">{5}</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    // Same six slots as the financing rows, with Integral in place of Money and
                    // the same GetOperateType call on IsType.
                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                       , part.GetOperateType(dsoModel["IsType"].ToString())
                       , dsoModel["Integral"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["Remark"].ToString())
                       , dsoModel["AddDate"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		///<SUMMARY>
		/// 模版类型 会员提现申请模版
		///</SUMMARY> 
        private static string templateMemberWthdraw(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            MemberPublic part = new MemberPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Seven keys per data row: Id, UserId, Money, IsVerify, Requirement, Remark and
            // AddDate.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:5%\">{0}</div><div class=\"down3\" style=\" width:10%\">{1}</div><div class=\"down4\" style=\" width:8%\">{2}</div><div class=\"down4\" style=\" width:8%\">{3}</div><div class=\"down5\" style=\" width:20%\">{4}</div><div class=\"down6\" style=\" width:20%\">{5}</div><div class=\"down8\" style=\" width:13%\">{6}</div><div class=\"down9\" style=\" width:13%\"><a href=\"javascript:void(0);\"  Ahref=\"WthdrawShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // GetVerifyState turns IsVerify into the text of {3}. Requirement and Remark
                    // are encoded. The action cell links to WthdrawShow by Id for viewing, next to
                    // delete.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), HttpUtility.HtmlEncode(dsoModel["UserId"].ToString()), dsoModel["Money"].ToString(), part.GetVerifyState(dsoModel["IsVerify"].ToString()), HttpUtility.HtmlEncode(dsoModel["Requirement"].ToString()), HttpUtility.HtmlEncode(dsoModel["Remark"].ToString()), dsoModel["AddDate"].ToString());

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		///<SUMMARY>
		/// 模版类型 会员推广模版
		///</SUMMARY> 
        private static string templateTPopularize(List<Dictionary<string, object>> ldso)
        {

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Needs no helper object; the row shows Recommend, Recommended, Jf and ReDate.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {

                    // The Id has no visible column here: {0} appears only in the checkbox value
                    // and the DEL attribute, and there is no edit link.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:20%\">{1}</div><div class=\"down3\" style=\" width:20%\">{2}</div><div class=\"down4\" style=\" width:12%\">{3}</div><div class=\"down6\" style=\" width:20%\">{4}</div><div class=\"down9\" style=\" width:20%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["Recommend"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["Recommended"].ToString())
                       , dsoModel["Jf"].ToString()
                       , dsoModel["ReDate"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {

                        ++conMesses;
                    }
                }
            }

            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
        /// <summary>
        /// Lists rows of Id, UserId, PayPrice, PayOk and AddDate, turning PayOk into display text
        /// through PayOnlinePublic.GetPass.
        /// </summary>
        private static string templateTPayOnline(List<Dictionary<string, object>> ldso)
        {
            PayOnlinePublic part = new PayOnlinePublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {


                    // {0} fills the checkbox, the first visible column, the PayEdit link labeled
                    // 查看 and DEL; five arguments fill {0}..{4}.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:20%\">{1}</div><div class=\"down4\" style=\" width:12%\">{2}</div><div class=\"down5\" style=\" width:12%\">{3}</div><div class=\"down6\" style=\" width:20%\">{4}</div><div class=\"down9\" style=\" width:20%\"><a href=\"javascript:void(0);\"  Ahref=\"PayEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    // UserId is HTML-encoded before insertion. PayPrice and AddDate print by their
                    // own ToString.
                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                       , dsoModel["PayPrice"].ToString()
                       , part.GetPass(dsoModel["PayOk"].ToString())
                       , dsoModel["AddDate"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// <summary>
        /// Lists rows of Recommend, Recommended, OrderFrom, TcPrice and BuyDate, plus an IsOrder
        /// value turned into text by JuPopularizePublic.GetOrderState.
        /// </summary>
        private static string templateTTCPopularize(List<Dictionary<string, object>> ldso)
        {
            //类引用
            JuPopularizePublic part = new JuPopularizePublic();
            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {

                    // Seven placeholders with no visible Id column; the Id sets only the checkbox
                    // and DEL.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:15%\">{1}</div><div class=\"down3\" style=\" width:15%\">{2}</div><div class=\"down4\" style=\" width:20%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}</div><div class=\"down6\" style=\" width:10%\">{5}</div><div class=\"down7\" style=\" width:10%\">{6}</div><div class=\"down9\" style=\" width:13%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // Recommend, Recommended and OrderFrom are HTML-encoded. TcPrice and BuyDate
                    // are printed as stored, and GetOrderState fills the last cell.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["Recommend"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["Recommended"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["OrderFrom"].ToString())
                       , dsoModel["TcPrice"].ToString()
                       , dsoModel["BuyDate"].ToString()
                       , part.GetOrderState(dsoModel["IsOrder"].ToString())
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {

                        ++conMesses;
                    }
                }
            }

            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// </summary> 
        /// 会员登录日志管理
        /// <summary>   
        private static string templateMemberLoginLog(List<Dictionary<string, object>> ldso)
        {


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Reads four keys per data row. The IP key is spelled "LiginIp", and a row that holds
            // it under another spelling throws KeyNotFoundException at the lookup.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {

                    // The delete anchor has both an Ahref and a DEL attribute. The Ahref points
                    // nowhere, so delete is the row's only action.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:20%\">{1}</div><div class=\"down4\" style=\" width:20%\">{2}</div><div class=\"down5\" style=\" width:25%\">{3}</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0);\"  Ahref=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // UserId and LiginIp are encoded; LoginTime prints in its own ToString form.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["LiginIp"].ToString())
                       , dsoModel["LoginTime"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		///<SUMMARY>
		/// 模版类型 文章模版
		///</SUMMARY> 
        private static string templateNews(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            NewsPublic part = new NewsPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // NewsPublic turns the ToTop and TypeId values into display text for each row.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:6%\">{0}</div><div class=\"down3\" style=\" width:10%;cursor:pointer;\" title=\"双击修改\">{1}</div><div class=\"down4\" style=\" width:12%;cursor:pointer;\" title=\"双击修改\">{2}</div><div class=\"down5\" style=\" width:40%;cursor:pointer;\" title=\"双击修改\">{3}</div><div class=\"down8\" style=\" width:15%\">{4}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"NewsEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // part.GetType here is NewsPublic's method taking the TypeId string, not the
                    // parameterless Object.GetType, and its result fills {2}; GetToTop fills {1}.
                    // The three middle cells, {1}..{3}, carry the double-click title, and Title
                    // goes into the 40% cell.
                    response.AppendFormat(
                        dataRow
                        , dsoModel["Id"].ToString()
                        , part.GetToTop(dsoModel["ToTop"].ToString())
                        , part.GetType(dsoModel["TypeId"].ToString())
                        , dsoModel["Title"].ToString()
                        , dsoModel["AddDate"].ToString()

                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 公告模版
		///</SUMMARY> 
        private static string templateGg(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            GgPublic part = new GgPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Bulletin rows for the "TBulletin" key, with GgPublic converting ToTop.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:10%\">{1}</div><div class=\"down4\" style=\" width:40%; cursor:pointer;\" title=\"双击修改\">{2}</div><div class=\"down5\" style=\" width:20%\">{3}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"GgEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Four arguments fill {0}..{3}. Only the Title cell, {2}, carries the
                    // double-click title.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), part.GetToTop(dsoModel["ToTop"].ToString()), dsoModel["Title"].ToString(), dsoModel["AddDate"].ToString());

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		///<SUMMARY>
		/// 模版类型 商品购买记录模版
		///</SUMMARY> 
        private static string templateTBuyRecord(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            PLListPublic part = new PLListPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Each data row makes one PLListPublic.GetProName call to turn ProId into the product
            // column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // The seventh cell holds the fixed text 成交 in every row, not a placeholder.
                // Arguments fill {0}..{5}: Id, GetProName(ProId), encoded UserId, BuyCount,
                // ProPrice and AddDate. The view link goes to PlShow by Id, the same page the
                // review rows link to.
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%\">{1}</div><div class=\"down3\" style=\" width:15%\">{2}</div><div class=\"down4\" style=\" width:10%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}</div><div class=\"down6\" style=\" width:15%\">{5}</div><div class=\"down8\" style=\" width:10%\">成交</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0);\"  Ahref=\"PlShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    //这个是先找到上面对应的模式的字符串，然后从0开始，将第二个参数中的对应的值依次填入
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                                , part.GetProName(dsoModel["ProId"].ToString())
                                , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                                , dsoModel["BuyCount"].ToString()
                                , dsoModel["ProPrice"].ToString()
                                , dsoModel["AddDate"].ToString()
                    );
                }
                else
                {
                    // A conMes stored as the string "false" counts as false, but one stored as "0"
                    // throws FormatException, since only True and False parse as strings.
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 商品评论模版
		///</SUMMARY> 
        private static string templateTProReview(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            PLListPublic part = new PLListPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Review rows read seven keys and use PLListPublic.GetVerify for the state column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    // The &nbsp; after {5} gives the Subject cell content even when Subject is an
                    // empty string.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:20%\">{1}</div><div class=\"down3\" style=\" width:10%\">{2}</div><div class=\"down4\" style=\" width:12%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}</div><div class=\"down6\" style=\" width:15%\">{5}&nbsp;</div><div class=\"down8\" style=\" width:15%\">{6}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"PlShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // ProNumber, UserId, ReviewIp and Subject are encoded. Verify goes through
                    // GetVerify, and ReviewDate prints as stored.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), HttpUtility.HtmlEncode(dsoModel["ProNumber"].ToString()), HttpUtility.HtmlEncode(dsoModel["UserId"].ToString()), HttpUtility.HtmlEncode(dsoModel["ReviewIp"].ToString()), part.GetVerify(dsoModel["Verify"].ToString()), HttpUtility.HtmlEncode(dsoModel["Subject"].ToString()), dsoModel["ReviewDate"].ToString());

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 商品咨询模版
		///</SUMMARY> 
        private static string templateTConsultation(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            ZxListPublic part = new ZxListPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Nine values per row, the third-longest argument list after the product and order
            // builders.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    // Two cells share class down8 at different widths, 8% for {7} and 10% for {8}.
                    // Both appear before the 12% action cell.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:16%\">{1}</div><div class=\"down3\" style=\" width:12%\">{2}</div><div class=\"down4\" style=\" width:12%\">{3}</div><div class=\"down5\" style=\" width:8%\">{4}</div><div class=\"down6\" style=\" width:8%\">{5}</div><div class=\"down7\" style=\" width:8%\">{6}</div><div class=\"down8\" style=\" width:8%\">{7}</div><div class=\"down8\" style=\" width:10%\">{8}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"ZxShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // GetVerify and GetReplay from ZxListPublic turn Verify and Replay into text.
                    // ReplayPleased, ReplayNoPleased and ConsultationDate are printed as stored,
                    // and ProNumber, UserId and ConsultationIp are encoded.
                    response.AppendFormat(
                        dataRow
                        , dsoModel["Id"].ToString()
                        , HttpUtility.HtmlEncode(dsoModel["ProNumber"].ToString())
                        , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                        , HttpUtility.HtmlEncode(dsoModel["ConsultationIp"].ToString())
                        , part.GetVerify(dsoModel["Verify"].ToString())
                        , part.GetReplay(dsoModel["Replay"].ToString())
                        , dsoModel["ReplayPleased"].ToString()
                        , dsoModel["ReplayNoPleased"].ToString()
                        , dsoModel["ConsultationDate"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();

        }

		
		///<SUMMARY>
		/// 模版类型 留言模版
		///</SUMMARY> 
        private static string templateMessageList(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            MessageListPublic part = new MessageListPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Message rows use MessageListPublic.GetPass for the Pass column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:20%\">{1}</div><div class=\"down3\" style=\" width:10%\">{2}</div><div class=\"down4\" style=\" width:10%\">{3}</div><div class=\"down5\" style=\" width:12%\">{4}&nbsp;</div><div class=\"down6\" style=\" width:15%\">{5}&nbsp;</div><div class=\"down7\" style=\" width:15%\">{6}</div><div class=\"down9\" style=\" width:15%\"><a href=\"javascript:void(0);\"  Ahref=\"MessageShow.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>查看</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Subject, UserName, Email and Phone are HTML-encoded, and GetPass fills {2}.
                    // The Email and Phone cells end in &nbsp;, so they keep content when the value
                    // is empty.
                    response.AppendFormat(
                        dataRow
                        , dsoModel["Id"].ToString()
                        , HttpUtility.HtmlEncode(dsoModel["Subject"].ToString())
                        , part.GetPass(dsoModel["Pass"].ToString())
                        , HttpUtility.HtmlEncode(dsoModel["UserName"].ToString())
                        , HttpUtility.HtmlEncode(dsoModel["Email"].ToString())
                        , HttpUtility.HtmlEncode(dsoModel["Phone"].ToString())
                        , dsoModel["AddDate"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();


        }
		
		
		///<SUMMARY>
		/// 模版类型 帮助模版
		///</SUMMARY> 
        private static string templateHelpList(List<Dictionary<string, object>> ldso)
        {


            //准备权限值
            HelpListPublic part = new HelpListPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // HelpListPublic.GetHelpType turns TypeId into the type column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:6%\">{0}</div><div class=\"down3\" style=\" width:10%\">{1}</div><div class=\"down4\" style=\" width:12%\">{2}</div><div class=\"down5\" style=\" width:40%;cursor: pointer;\" title=\"双击修改\">{3}</div><div class=\"down9\" style=\" width:15%\"><a href=\"javascript:void(0);\"  Ahref=\"HelpEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Arguments fill {0}..{3}: Id, OrderId, the GetHelpType result and Title.
                    // Title sits in the 40% double-click cell.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), dsoModel["OrderId"].ToString(), part.GetHelpType(dsoModel["TypeId"].ToString()), dsoModel["Title"].ToString());
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();



        }
		
		///<SUMMARY>
		/// 模版类型 促销礼品模版
		///</SUMMARY> 
        private static string templateGift(List<Dictionary<string, object>> ldso)
        {

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Gift rows need no helper; seven stored values are printed as they are.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%\">{1}</div><div class=\"down3\" style=\" width:10%\">{2}</div><div class=\"down4\" style=\" width:10%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}</div><div class=\"down6\" style=\" width:10%\">{5}</div><div class=\"down8\" style=\" width:15%\">{6}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"GiftEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // {0}..{6} take Id, GiftName, NeedJf, MartPrice, Stocks, ChangeNum and AddDate
                    // in that order. The edit link points at GiftEdit by Id.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                         , dsoModel["GiftName"].ToString()
                         , dsoModel["NeedJf"].ToString()
                         , dsoModel["MartPrice"].ToString()
                         , dsoModel["Stocks"].ToString()
                         , dsoModel["ChangeNum"].ToString()
                         , dsoModel["AddDate"].ToString()
                     );

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();


        }
		
		///<SUMMARY>
		/// 模版类型 优惠券模版
		///</SUMMARY> 
        private static string templateCoupon(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            CouponPublic part = new CouponPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Coupon definition rows use CouponPublic.GetCouMode for the mode column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%\">{1}</div><div class=\"down4\" style=\" width:9%\">{2}</div><div class=\"down5\" style=\" width:10%\">{3}</div><div class=\"down6\" style=\" width:10%\">{4}</div><div class=\"down7\" style=\" width:6%\">{5}</div><div class=\"down8\" style=\" width:15%\">{6}</div><div class=\"down9\" style=\" width:21%\"><a href=\"javascript:void(0);\"  Ahref=\"CouponEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a><a href=\"javascript:void(0);\"  Ahref=\"CreateCoupon.aspx?cid={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>管理</a><img src=\"../images/down.png\" alt=\"\" /><asp:LinkButton ID=\"lb\" CommandArgument='{0}' CommandName='lbdown' runat=\"server\">下载</asp:LinkButton></div></div>";

                    // Arguments fill {0}..{6}. The action cell carries {0} several times: for
                    // CouponEdit, for DEL, for the CreateCoupon?cid= link labeled 管理, and once
                    // more as a CommandArgument attribute. BegDate, EndDate and CouponCount print
                    // as stored.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["CouponName"].ToString()
                        , part.GetCouMode(dsoModel["CouMode"].ToString())
                        , dsoModel["BegDate"].ToString()
                        , dsoModel["EndDate"].ToString()
                        , dsoModel["CouponCount"].ToString()
                        , dsoModel["AddDate"].ToString()
                    );

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 优惠券模版
		///</SUMMARY> 
        private static string templateCreateCoupon(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            CouponPublic part = new CouponPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Lists rows with Account and Password for each entry, using four CouponPublic lookups
            // per row.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:15%\">{1}&nbsp;</div><div class=\"down3\" style=\" width:10%\">{2}&nbsp;</div><div class=\"down4\" style=\" width:10%\">{3}&nbsp;</div><div class=\"down5\" style=\" width:10%\">{4}&nbsp;</div><div class=\"down6\" style=\" width:10%\">{5}&nbsp;</div><div class=\"down7\" style=\" width:10%\">{6}&nbsp;</div><div class=\"down8\" style=\" width:15%\">{7}&nbsp;</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // OutMode is read twice: alone for GetOutMode, and together with OutDJ for
                    // GetDJ, so one code feeds two cells. GetCoupon turns CouponId into the {1}
                    // text, and GetUse and GetOut handle IsUse and IsOut. Every cell ends in
                    // &nbsp;, so none is blank on screen.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , part.GetCoupon(dsoModel["CouponId"].ToString())
                        , dsoModel["Account"].ToString()
                        , dsoModel["Password"].ToString()
                        , part.GetUse(dsoModel["IsUse"].ToString())
                        , part.GetOut(dsoModel["IsOut"].ToString())
                        , part.GetOutMode(dsoModel["OutMode"].ToString())
                        , part.GetDJ(dsoModel["OutMode"].ToString(), dsoModel["OutDJ"].ToString())
                    );

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();


        }
		///<SUMMARY>
		/// 模版类型 活动模版
		///</SUMMARY> 
        private static string templateActivity(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            CouponPublic part = new CouponPublic();
            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Activity rows reuse CouponPublic, calling its GetUse on the Issue key.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%; cursor:pointer;\" title=\"双击修改\">{1}</div><div class=\"down3\" style=\" width:15%\">{2}</div><div class=\"down4\" style=\" width:15%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}</div><div class=\"down8\" style=\" width:15%\">{5}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"ActivityEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Six arguments fill {0}..{5}. ActivityName sits in the double-click cell, and
                    // BegDate, EndDate and AddDate print as stored.
                    response.AppendFormat(
                        dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["ActivityName"].ToString()
                        , dsoModel["BegDate"].ToString()
                        , dsoModel["EndDate"].ToString()
                        , part.GetUse(dsoModel["Issue"].ToString())
                        , dsoModel["AddDate"].ToString()
                    );

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();


        }
		
		///<SUMMARY>
		/// 模版类型 抢购模版
		///</SUMMARY> 
        private static string templateGroupBuy(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            PromotionPublic part = new PromotionPublic();
            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // PromotionPublic supplies the product text, the cycle unit text and the repeat text.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // Arguments fill {0}..{5}: Id, GetProduct(ProId), BegDate, Cycle, the CycleType
                // text and GetIsRepeat(IsRepeat). {3}{4} share one cell, so a Cycle of 3 prints
                // directly followed by whatever CycleType returns for its code, with no separator.
                // CycleType is parsed with Convert.ToInt32 from its string form, so an empty value
                // throws FormatException.
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:35%\">{1}</div><div class=\"down3\" style=\" width:20%\">{2}</div><div class=\"down4\" style=\" width:15%\">{3}{4}</div><div class=\"down5\" style=\" width:10%\">{5}</div><div class=\"down9\" style=\" width:15%\"><a href=\"javascript:void(0);\"  Ahref=\"GroupBuyEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    //这个是先找到上面对应的模式的字符串，然后从0开始，将第二个参数中的对应的值依次填入
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                        , part.GetProduct(dsoModel["ProId"].ToString())
                        , dsoModel["BegDate"].ToString()
                        , dsoModel["Cycle"].ToString()
                        , part.CycleType(Convert.ToInt32(dsoModel["CycleType"].ToString()))
                        , part.GetIsRepeat(dsoModel["IsRepeat"].ToString())
                    );


                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		///<SUMMARY>
		/// 模版类型 秒杀模版
		///</SUMMARY> 
        private static string templateCxDate(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            PromotionPublic part = new PromotionPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Makes the same lookups as the group-buy builder, plus a Price column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // The template places {5} before {3}{4}, so screen order differs from argument
                // order: Id, product, BegDate, then Price, then Cycle with its unit, then the
                // repeat text in {6}. With Price 9.9 and Cycle 2, the row shows 9.9 in the fourth
                // cell and 2 followed by the unit text in the fifth. CycleType goes through
                // Convert.ToInt32 here too.
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%\">{1}</div><div class=\"down3\" style=\" width:15%\">{2}</div><div class=\"down5\" style=\" width:15%\">{5}</div><div class=\"down4\" style=\" width:15%\">{3}{4}</div><div class=\"down8\" style=\" width:10%\">{6}</div><div class=\"down9\" style=\" width:15%\"><a href=\"javascript:void(0);\"  Ahref=\"CXDateEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    //这个是先找到上面对应的模式的字符串，然后从0开始，将第二个参数中的对应的值依次填入
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                        , part.GetProduct(dsoModel["ProId"].ToString())
                        , dsoModel["BegDate"].ToString()
                        , dsoModel["Cycle"].ToString()
                        , part.CycleType(Convert.ToInt32(dsoModel["CycleType"].ToString()))
                        , dsoModel["Price"].ToString()
                        , part.GetIsRepeat(dsoModel["IsRepeat"].ToString())
                    );


                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		
		///<SUMMARY>
		/// 模版类型 团购模版
		///</SUMMARY> 
        private static string templateDPSellPro(List<Dictionary<string, object>> ldso)
        {


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Needs no helper object; four stored values plus the Id per row.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {

                    // The edit link uses the query key Id with a capital I,
                    // DPSellProEdit.aspx?Id={0}, where the other edit links here use a lower-case
                    // id.
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:25%\">{1}</div><div class=\"down3\" style=\" width:15%\">{2}</div><div class=\"down4\" style=\" width:22%\">{3}</div><div class=\"down5\" style=\" width:20%\">{4}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"DPSellProEdit.aspx?Id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";


                    // {0}..{4} take Id, ProName, Number, DPNumber and DPPrice, all printed as
                    // stored.
                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , dsoModel["ProName"].ToString()
                       , dsoModel["Number"].ToString()
                       , dsoModel["DPNumber"].ToString()
                       , dsoModel["DPPrice"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// </summary> 
        /// 短信想法
        /// <summary> 
        private static string templateShortMessageThink(List<Dictionary<string, object>> ldso)
        {


            //准备权限值

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Rows here need five keys and no helper.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // The template is split over three literals joined with +. The first piece ends at
                // style= and the next starts with the escaped quote, so the joined markup reads
                // style=" width:40%".
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:20%\">{1}</div><div class=\"down3\" style=" +
                        "\" width:40%\">{2}</div><div class=\"down4\" style=\" width:15%\">{3}</div><div class=\"down5\" style=\" width:10%\">{4}" +
                       "</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0);\"  Ahref=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // MemberUid and ShortContent are encoded. StarTime and SetState print as
                    // stored.
                    response.AppendFormat(
                        dataRow
                       , dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["MemberUid"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["ShortContent"].ToString())
                       , dsoModel["StarTime"].ToString()
                       , dsoModel["SetState"].ToString()
                       );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {


                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		
		///<SUMMARY>
		/// 模版类型 物流信息模版
		///</SUMMARY> 
        private static string templateTLogisticsCompany(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            LogisticsCompanyPublic part= new LogisticsCompanyPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // LogisticsCompanyPublic.GetState turns the State value into the last data column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{1}</div><div class=\"down3\" style=\" width:20%;cursor:pointer;\" title=\"双击修改\">{2}</div><div class=\"down4\" style=\" width:20%;cursor:pointer;\" title=\"双击修改\">{3}</div><div class=\"down5\" style=\" width:10%;cursor:pointer;\" title=\"双击修改\">{4}</div><div class=\"down6\" style=\" width:10%;cursor:pointer;\" title=\"双击修改\">{5}</div><div class=\"down7\" style=\" width:10%\">{6}</div><div class=\"down9\" style=\" width:12%\"><a href=\"javascript:void(0);\"  Ahref=\"LogisticsCompanyEdit.aspx?id={0}\"><img src=\"../images/edit_b.gif\" alt=\"edit\"/>编辑</a><a href=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";

                    // Seven arguments fill {0}..{6}. Name, URL, Phone, Email and LinkMan go in as
                    // stored, and the four after Name sit in double-click cells.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString(), dsoModel["Name"].ToString(), dsoModel["URL"].ToString(), dsoModel["Phone"].ToString(), dsoModel["Email"].ToString(), dsoModel["LinkMan"].ToString(), part.GetState(dsoModel["State"].ToString()));

                }
                else
                {
                    // The marker check is written on one line here but counts exactly as in the
                    // other builders.
                    if (Convert.ToBoolean(dsoModel["conMes"])) ++conMesses;
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();
        }
		
		/// </summary> 
        /// 管理员登录日志管理
        /// <summary>   
        private static string templateAdminLoginLog(List<Dictionary<string, object>> ldso)
        {


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Markup and keys match templateMemberLoginLog exactly; the two are reached through
            // "al" and "ml".
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\" width:3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\" width:10%\">{0}</div><div class=\"down3\" style=\" width:20%\">{1}</div><div class=\"down4\" style=\" width:20%\">{2}</div><div class=\"down5\" style=\" width:25%\">{3}</div><div class=\"down9\" style=\" width:10%\"><a href=\"javascript:void(0);\"  Ahref=\"javascript:void(0)\" DEL='{0}' name=\"DelthisTool\"><img src=\"../images/del_b.gif\"  alt=\"Del\"/>删除</a></div></div>";
                    // LiginIp is read under that spelling, as in the member log, and is encoded
                    // together with UserId.
                    response.AppendFormat(dataRow, dsoModel["Id"].ToString()
                       , HttpUtility.HtmlEncode(dsoModel["UserId"].ToString())
                       , HttpUtility.HtmlEncode(dsoModel["LiginIp"].ToString())
                       , dsoModel["LoginTime"].ToString()
                   );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// <summary>
        /// Unit rows need just Id and UnitName.
        /// </summary>
        private static string templateTUnitAdd(List<Dictionary<string, object>> ldso)
        {

            //准备权限值
            CouponPublic part = new CouponPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                // {0} goes into the checkbox, into the Text of an element styled display: none,
                // into the visible first column and into the del attribute. HTML attribute names
                // ignore case, so this lower-case del is the same attribute as DEL elsewhere.
                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /><asp:TextBox ID=\"CheckId\"runat=\"server\" Text=\"{0}\" Style=\"display: none;\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down3\" style=\"width: 20%\">{1}&nbsp;</div><div class=\"down9\" style=\"width: 10%\"><a href=\"javascript:void(0)\" del=\"{0}\" name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";

                    // Two arguments: the Id and UnitName, which is followed by &nbsp; in its cell.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["UnitName"].ToString()
                    );

                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();


        }
		///<SUMMARY>
		/// 模版类型 新闻类别模版
		///</SUMMARY> 
        private static string templateCreateTNewsTypeAdd(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            MemberPublic part = new MemberPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Type rows carry up and down images, each holding the row's OrderId in info and its
            // Id in idnum.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //{0}往后的按照0123456......一直往上加的顺序，

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down3\" style=\"width: 20%;cursor:pointer;\" title=\"双击修改\">{1}&nbsp;</div><div class=\"down3\" style=\"width: 20%\" MyName=\"orderIMAGE\"><img class=\"list_up\" alt=\"Up\" src=\"../images/List_Up.gif\" info=\"{2}\" idnum=\"{0}\" /><img  class=\"list_up\" alt=\"down\" info=\"{2}\" idnum=\"{0}\" src=\"../images/List_down.gif\"  /></div><div class=\"down9\" style=\"width: 10%\"><a href=\"javascript:void(0)\" del='{0}'name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";

                    // {0} is the Id, and {1} is TypeName in the double-click cell. {2}, the
                    // OrderId, appears only inside the two image attributes, never as visible
                    // text.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["TypeName"].ToString()
                        , dsoModel["OrderId"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();



        }
		///<SUMMARY>
		/// 模版类型 帮助类型模版
		///</SUMMARY> 
        private static string templateCreateTHelpTypeADD(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            MemberPublic part = new MemberPublic();


            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已
            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Has the same shape as the news-type rows, but with the argument order changed.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自已定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down4\" style=\"width: 20%; cursor:pointer;\" title=\"双击修改\" >{2}</div><div class=\"down3\" style=\"width: 20%\" MyName=\"orderIMAGE\"><img  class=\"list_up\" alt=\"Up\" src=\"../images/List_Up.gif\" info=\"{1}\" idnum=\"{0}\" /><img  class=\"list_up\" alt=\"down\" info=\"{1}\" idnum=\"{0}\" src=\"../images/List_down.gif\"  /></div><div class=\"down9\" style=\"width: 10%\"><a href=\"javascript:void(0)\" del=\"{0}\" name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";

                    // Here OrderId is {1} and TypeName is {2}, and the template matches: {2} fills
                    // the visible name cell and {1} the info attributes. Swapping these two
                    // arguments would swap the name and the order value on screen.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["OrderId"].ToString()
                        , dsoModel["TypeName"].ToString());
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// </summary> 
        /// 搜索关键字模版
        /// <summary> 
        private static string templateCreateTSearchKeyAdd(List<Dictionary<string, object>> ldso)
        {


            //准备权限值
            MemberPublic part = new MemberPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Keyword rows show SearchKey, its order images and a count.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down3\" style=\"width: 20%; cursor:pointer;\" title=\"双击修改\">{1}&nbsp;</div><div class=\"down3\" style=\"width: 20%\" MyName=\"orderIMAGE\"><img  class=\"list_up\" alt=\"Up\" src=\"../images/List_Up.gif\" info=\"{2}>\" idnum=\"{0}\" /><img  class=\"list_up\" alt=\"down\" info=\"{2}\" idnum=\"{0}\" src=\"../images/List_down.gif\"  /></div><div class=\"down5\" style=\"width: 10%\">{3}&nbsp;</div><div class=\"down9\" style=\"width: 13%\"><a href=\"javascript:void(0)\" del=\"{0}\" name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";

                    // SearchKey is HTML-encoded. A SearchCount whose string form is empty shows as
                    // 0; DBNull's ToString is empty, so a DBNull count shows as 0 as well. Any
                    // other value, 0 included, prints as stored. OrderId fills the image info
                    // attributes.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , HttpUtility.HtmlEncode(dsoModel["SearchKey"].ToString())
                        , dsoModel["OrderId"].ToString()
                        , dsoModel["SearchCount"].ToString() == "" ? "0" : dsoModel["SearchCount"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }

            // With no rows, the result is "ok" when every entry was a true marker, and an empty
            // string otherwise.
            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
        /// </summary>
        /// 属性类型的页面组合模板 模型对象
        /// <summary> 
        public static string templateCreateTSearchKeyAdd(SSF_Property bto)
        {

            //流化对象与反流化对象准备
            FileStream fs;
            // Adds bto to the list stored in property.bin, numbered after the last entry, then
            // returns one markup row for it. The folder is resolved with Server.MapPath on
            // HttpContext.Current, so this runs only inside a request.
            BinaryFormatter bf;
            List<SSF_Property> list;
            //递增
            //写入模板
            if (File.Exists(HttpContext.Current.Server.MapPath("../LogicFiles/") + "property.bin"))
            {
                // FileMode.Open with no access argument opens the file for reading and writing, so
                // the same stream can be read, truncated and rewritten below.
                fs = new FileStream(HttpContext.Current.Server.MapPath("../LogicFiles/") + "property.bin", FileMode.Open);
                bf = new BinaryFormatter();
                //反流化---
                list = bf.Deserialize(fs) as List<SSF_Property>;
                // Numbering comes from the last list element, not from the largest value: if the
                // last stored item has OrderId 4 and TempId 7, bto gets 5 and 8. A file holding an
                // empty list makes list[Count - 1] throw ArgumentOutOfRangeException. Content that
                // is not a List<SSF_Property> makes the as cast give null, and this line then
                // throws NullReferenceException.
                bto.OrderId = list[list.Count - 1].OrderId + 1;
                bto.TempId = list[list.Count - 1].TempId + 1;

                // bto is added after its numbers are set, so the serialized entry carries the same
                // OrderId and TempId that the returned markup shows.
                list.Add(bto);//添加要添加的节点

                // After Deserialize the position is at the end. SetLength(0) empties the file and
                // moves the position back to 0, so the list is written from the start and no old
                // bytes remain after it.
                fs.SetLength(0);
                // The whole list, old entries plus bto, is rewritten on each call, so the file
                // gains one entry per call.
                bf.Serialize(fs, list);
                //文件流释放
                fs.Close();
            }
            else ////文件流创建文件
            {
                // FileMode.Create creates the file, or truncates it if it appeared after the
                // Exists check. The first entry gets 1 for both TempId and OrderId.
                FileStream fsq = new FileStream(HttpContext.Current.Server.MapPath("../LogicFiles/") + "property.bin", FileMode.Create);
                bf = new BinaryFormatter();
                bto.TempId = 1;
                bto.OrderId = 1;
                list = new List<SSF_Property>();
                list.Add(bto);
                // Writes a one-element List<SSF_Property>, the shape the Open branch deserializes
                // on the next call.
                bf.Serialize(fsq, list);
                fsq.Close();
            }





            // Collects one anchor per property value. It stays empty when no value has a non-empty
            // name, leaving only &nbsp; in that cell.
            string values = "";


            // bto.Values must not be null, or this foreach throws NullReferenceException before
            // any markup is returned. The file has already been written by then.
            foreach (SSF_PropertyValues yl in bto.Values)
            {
                // An empty ValueName is skipped. Each other name gets an anchor with a
                // charact_close div, appended in list order.
                if (yl.ValueName != "")
                {
                    values = values + "<a href=\"javascript:void(0);\" class=\"class_charact_k\"  style=\"cursor:pointer;\" title=\"单击删除\">" + yl.ValueName + "<div class=\"charact_close\"></div></a>";

                }
            }

            // {0} is Name, {1} the value anchors, {2} one of two image paths, {3} OrderId and {4}
            // TempId. The outer div's info and both idnum attributes carry TempId, while the
            // images' info carries OrderId.
            string dataRow = "<div class=\"lb_x\" style=\"height:auto;\" info=\"{4}\"><div class=\"class_down1\" style=\"cursor:pointer;\" title=\"单击修改\">{0}</div><div style=\"cursor:pointer;\"  title=\"单击修改\" class=\"class_down2\"><img src=\"{2}\"></div><div class=\"class_down3\">{1}&nbsp;</div><div class=\"class_down2\"  MyName=\"orderIMAGE\"><img style=\"cursor:pointer;\" title=\"单击向上\" alt=\"Up\" info=\"{3}\" idnum=\"{4}\" src=\"../images/add_class_19.gif\"/> <img style=\"cursor:pointer;\" info=\"{3}\" idnum=\"{4}\" title=\"单击向下\" alt=\"down\" src=\"../images/add_class_22.gif\"  /></div><div class=\"class_down4\"><a href=\"javascript:void(0);\" class=\"blue\">添加属性值</a> &nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" class=\"blue\">编辑</a> &nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" class=\"blue\">删除</a> </div></div>";

            // IsMoreChois picks the picture: true gives add_class_more.gif, false gives baz.gif.
            return string.Format(dataRow
            , bto.Name
            , values
            , bto.IsMoreChois ? "../images/add_class_more.gif" : "../images/baz.gif"
            , bto.OrderId
            , bto.TempId);


        }
        /// </summary>
        /// 规格类型的页面组合模板 模型对象
        /// <summary> 
        public static string templateCreateSpecificationAdd(SSF_Property bto)
        {

            //流化对象与反流化对象准备
            FileStream fs;
            // Works like the property overload, but on Specification.bin, and its row shows a text
            // label instead of value anchors or an image.
            BinaryFormatter bf;
            List<SSF_Property> list;
            //递增
            //写入模板
            if (File.Exists(HttpContext.Current.Server.MapPath("../LogicFiles/") + "Specification.bin"))
            {
                // Opened read/write as in the property overload, so the same stream is read and
                // then rewritten.
                fs = new FileStream(HttpContext.Current.Server.MapPath("../LogicFiles/") + "Specification.bin", FileMode.Open);
                bf = new BinaryFormatter();
                //反流化---
                list = bf.Deserialize(fs) as List<SSF_Property>;
                // Numbering follows the same last-element rule: a last entry with OrderId 2 and
                // TempId 2 gives 3 and 3. An empty stored list throws here as well.
                bto.OrderId = list[list.Count - 1].OrderId + 1;
                bto.TempId = list[list.Count - 1].TempId + 1;

                list.Add(bto);//添加要添加的节点

                // Truncating before Serialize has the same effect as for property.bin: the list is
                // rewritten from offset 0 with nothing left over.
                fs.SetLength(0);
                bf.Serialize(fs, list);
                //文件流释放
                fs.Close();
            }
            else ////文件流创建文件
            {
                // A new Specification.bin starts with TempId and OrderId both set to 1 and holds
                // just this entry.
                FileStream fsq = new FileStream(HttpContext.Current.Server.MapPath("../LogicFiles/") + "Specification.bin", FileMode.Create);
                bf = new BinaryFormatter();
                bto.TempId = 1;
                bto.OrderId = 1;
                list = new List<SSF_Property>();
                list.Add(bto);
                bf.Serialize(fsq, list);
                fsq.Close();
            }





            // The placeholders are not placed as in the property row: here the outer info and the
            // idnum attributes take {2}, the OrderId, and the images' info takes {3}, the TempId.
            string dataRow = "<div class=\"lb_x\" style=\"height:auto;\" info=\"{2}\"><div class=\"class_down1\" style=\"cursor:pointer;\" title=\"单击修改\">{0}</div><div class=\"class_down2\">{1}</div><div class=\"class_down3\">&nbsp;</div><div class=\"class_down2\"  MyName=\"orderIMAGE\"><img style=\"cursor:pointer;\" title=\"单击向上\" alt=\"Up\" info=\"{3}\" idnum=\"{2}\" src=\"../images/add_class_19.gif\"/> <img style=\"cursor:pointer;\" info=\"{3}\" idnum=\"{2}\" title=\"单击向下\" alt=\"down\" src=\"../images/add_class_22.gif\"  /></div><div class=\"class_down4\"><a href=\"javascript:void(0);\" class=\"blue\">添加规格值</a> &nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" class=\"blue\">编辑</a> &nbsp;&nbsp;&nbsp;<a href=\"javascript:void(0);\" class=\"blue\">删除</a> </div></div>";

            // IsMoreChois true shows 文字 (text) and false shows 图片 (picture) in the second cell.
            // Name fills {0}.
            return string.Format(dataRow, bto.Name, bto.IsMoreChois ? "文字" : "图片", bto.OrderId, bto.TempId);


        }
		///<SUMMARY>
		/// 模版类型 联系我们模版
		///</SUMMARY> 
        private static string templateCreateTConUsAdd(List<Dictionary<string, object>> ldso)
        {
            //准备权限值
            ConUsPublic part = new ConUsPublic();

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Contact rows use ConUsPublic.GetCTType for the type column.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出
                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down3\" style=\"width: 10%;\">{1}&nbsp;</div><div class=\"down4\" style=\"width: 20%;cursor:pointer;\" title=\"双击修改\">{2}&nbsp;</div><div class=\"down5\" style=\"width: 20%;cursor:pointer;\" title=\"双击修改\">{3}&nbsp;</div><div class=\"down6\" style=\"width: 20%\" MyName=\"orderIMAGE\"><img class=\"list_up\" alt=\"Up\" src=\"../images/List_Up.gif\" info=\"{4}\" idnum=\"{0}\" /><img  class=\"list_up\" alt=\"down\" info=\"{4}\" idnum=\"{0}\" src=\"../images/List_down.gif\"  /></div><div class=\"down9\" style=\"width: 10%\"><a href=\"javascript:void(0)\" del='{0}'name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";
                    // Five arguments: Id, GetCTType(Type), Name, PhoneNum and OrderId. Name and
                    // PhoneNum sit in double-click cells, and OrderId fills only the image info
                    // attributes.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , part.GetCTType(dsoModel["Type"].ToString())
                        , dsoModel["Name"].ToString()
                        , dsoModel["PhoneNum"].ToString()
                        , dsoModel["OrderId"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            return response.ToString();




        }
		///<SUMMARY>
		/// 模版类型 商品标签模版
		///</SUMMARY> 
        private static string templateCreateTProTagAdd(List<Dictionary<string, object>> ldso)
        {

            //准备权限值

            //拼装一个大字符串返回到页面上，当然也可以返回到其他地方，不同的地方参数不一样而已

            StringBuilder response = new StringBuilder();
            //这个纯粹是避免有些模板将空 "" 也返回到客户端
            int conMesses = 0;
            // Tag rows need only Id and TName, and no helper.
            foreach (Dictionary<string, object> dsoModel in ldso)
            {

                if (dsoModel.Count > 1)
                {
                    //这里写成数组形式是因为以后想要超过10个参数好处理  
                    //{0}往后的按照0123456......一直往上加的顺序，如果存储过程参数和模板不一致，也可以自行定义好对应的位置，还是按照占位符的形式给出

                    string dataRow = "<div class=\"lb_x\"><div class=\"down1\" style=\"width: 3%\"><input class=\"check\" type=\"checkbox\" value=\"{0}\" /></div><div class=\"down2\" style=\"width: 10%\">{0}</div><div class=\"down3\" style=\"width: 20%;cursor:pointer;\" title=\"双击修改\">{1}&nbsp;</div><div class=\"down9\" style=\"width: 10%\"><a href=\"javascript:void(0)\" del='{0}'name=\"DelthisTool\"><img src=\"../images/del_b.gif\" alt=\"Del\" />删除</a></div></div>";

                    // TName goes into the double-click cell as stored, followed by &nbsp;.
                    response.AppendFormat(dataRow
                        , dsoModel["Id"].ToString()
                        , dsoModel["TName"].ToString()
                    );
                }
                else
                {
                    if (Convert.ToBoolean(dsoModel["conMes"]))
                    {
                        ++conMesses;
                    }
                }
            }


            if (response.ToString() == "")
            {
                if (conMesses == ldso.Count)
                {
                    response.Append("ok");
                }
            }

            // Returns the rows; "ok" for an empty list or a list of only true markers; an empty
            // string otherwise. Every list builder in this class returns by the same rule.
            return response.ToString();



        }
        #endregion

    }




}
