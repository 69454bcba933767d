/*
 * The business-layer entry point for orders. Most methods forward straight to
 * SSF_OrderFormService, and several first fetch a pay type id from SSF_PayTypeService and hand it
 * to the query. The rest have logic of their own. They turn a numeric order state into a front-end
 * or back-end label chosen by the pay type's name, build a comma-joined product name list from an
 * order's cart rows, and group orders by state in memory. SetProCount subtracts an order's cart
 * quantities from product and specification stock and SetProductCount adds them back; both read
 * the rows through SSF_ShopCartManager and write through SSF_ProductManager and
 * SSF_ProStandardValueManager.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Web.UI.WebControls;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class SSF_OrderFormManager
    {
        /// <summary>
        /// 增加订单
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static SSF_OrderForm AddSSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            // Returns the service's object as is; no fields are filled in or checked at this
            // layer.
            return SSF_OrderFormService.AddSSF_OrderForm(sSF_OrderForm);
        }

        public static int GetPageCount(int state, string content)
        {
            // State and content pass through unchanged; how pages are sized and counted is decided
            // in the service.
            return SSF_OrderFormService.GetPageCount(state, content);
        }
        public static string returnPayType(string sql)
        {
            // The caller's sql text is forwarded verbatim, and the service's string result is
            // returned without change.
            return SSF_OrderFormService.returnPayType(sql);
        }
        /// <summary>
        /// 删除订单
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        public static void DeleteSSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            SSF_OrderFormService.DeleteSSF_OrderForm(sSF_OrderForm);
        }
        public static bool DeleteSSF_OrderFormById(long id)
        {
            // Returns the service's success flag, unlike DeleteSSF_OrderForm above, which returns
            // nothing.
            return SSF_OrderFormService.DeleteSSF_OrderFormById(id);

        }

        public static bool ModifySSF_OrderForm(SSF_OrderForm sSF_OrderForm)
        {
            // Gives back the service's bool, so callers can tell a failed update from a successful
            // one.
            return SSF_OrderFormService.ModifySSF_OrderForm(sSF_OrderForm);
        }

        /// <summary>
        /// 编辑订单状态
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        public static Boolean ModifySSF_OrderFormState(SSF_OrderForm sSF_OrderForm)
        {
            return SSF_OrderFormService.ModifySSF_OrderFormState(sSF_OrderForm);
        }

        /// <summary>
        /// 编辑订单价格
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        public static Boolean ModifySSF_OrderFormPrice(SSF_OrderForm sSF_OrderForm)
        {
            return SSF_OrderFormService.ModifySSF_OrderFormPrice(sSF_OrderForm);
        }
        /// <summary>
        /// 修改订单管理员
        /// </summary>
        /// <param name="sSF_OrderForm"></param>
        /// <returns></returns>
        public static Boolean ModifySSF_OrderFormManager(SSF_OrderForm sSF_OrderForm) {
            // Edits the order's manager field through the service and returns its success flag.
            return SSF_OrderFormService.ModifySSF_OrderFormManager(sSF_OrderForm);
        }
        /// <summary>
        /// 获取全部的订单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllSSF_OrderForms()
        {
            return SSF_OrderFormService.GetAllSSF_OrderForms();
        }
        /// <summary>
        /// 获取全部的根据状态的订单
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllSSF_OrderFormsOnlyState(int type, int page, string JK)
        {
            // The type, page and JK values go to the service unchanged; JK is passed as the caller
            // gives it.
            return SSF_OrderFormService.GetAllSSF_OrderFormsOnlyState(type, page, JK);
        }

        /// <summary>
        /// 根据ID获取订单信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_OrderForm GetSSF_OrderFormById(long id)
        {
            return SSF_OrderFormService.GetSSF_OrderFormById(id);
        }
        public static SSF_OrderForm GetSSF_OrderFormByFormId(string formid)
        {
            // Looks an order up by its string form id, as opposed to GetSSF_OrderFormById, which
            // uses the long row id.
            return SSF_OrderFormService.GetSSF_OrderFormByFormId(formid);
        }

        public static PagedDataSource GetAllSSF_OrderFormList(int currentpage)
        {
            return SSF_OrderFormService.GetAllSSF_OrderFormList(currentpage);
        }

        public static PagedDataSource GetAllSSF_OrderFormList1(int currentpage)
        {
            // Fetches the pay type id from GetSSF_PayTypeHDFK on every call and hands it, with the
            // page number, to the service's List1 query.
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();        
            return SSF_OrderFormService.GetAllSSF_OrderFormList1(currentpage,paytypeid);
        }
        public static PagedDataSource GetAllSSF_OrderFormList2(int currentpage)
        {
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            // Same pattern as GetAllSSF_OrderFormList1, calling the service's List2 query with the
            // same looked-up pay type id.
            return SSF_OrderFormService.GetAllSSF_OrderFormList2(currentpage, paytypeid);
        }
        public static PagedDataSource GetAllSSF_OrderFormList3(int currentpage)
        {
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            // Same pattern again, for the service's List3 query.
            return SSF_OrderFormService.GetAllSSF_OrderFormList3(currentpage, paytypeid);
        }
        #region 根据订单前台显示状态

        /// <summary>
        /// Maps a state code from 0 to 6 to a short customer-facing label. The pay type is loaded
        /// by id and its name compared with 货到付款 (cash on delivery); for that type, state 2 means
        /// shipped and 3 means paid, while for every other type 2 is paid and 3 is shipped. For
        /// example, state 2 gives 已发货 for cash on delivery and 已付款 otherwise. An unknown pay type
        /// id, or a state outside 0 to 6, returns an empty string.
        /// </summary>
        public static string GetSSF_OrderFormState(int state, int paytype)
        {
            string stateValue = string.Empty;
            string payvalue = string.Empty;
            SSF_PayType model = new SSF_PayType();
            // The new instance made on the line above is replaced at once by the lookup result,
            // which may be null.
            model = SSF_PayTypeManager.GetSSF_PayTypeById(paytype);
            if (model != null)
            {
                payvalue = model.PayTypeName;
                // An exact string match on the stored name, so a name spelled any other way takes
                // the else branch.
                if (payvalue == "货到付款")
                {
                    if (state == 0)
                    {
                        stateValue = "未处理";
                    }
                    else if (state == 1)
                    {
                        stateValue = "订单确认";
                    }
                    else if (state == 2)
                    {
                        stateValue = "已发货";
                    }
                    else if (state == 3)
                    {
                        stateValue = "已付款";
                    }
                    else if (state == 4)
                    {
                        // States 4 to 6 (return, completed, voided) read the same in both
                        // branches; only states 2 and 3 swap.
                        stateValue = "退货";
                    }
                    else if (state == 5)
                    {
                        stateValue = "订单完成";
                    }
                    else if (state == 6)
                    {
                        stateValue = "订单已作废";
                    }
                }
                else
                {
                    if (state == 0)
                    {
                        stateValue = "未处理";
                    }
                    else if (state == 1)
                    {
                        stateValue = "订单确认";
                    }
                    else if (state == 2)
                    {
                        stateValue = "已付款";
                    }
                    else if (state == 3)
                    {
                        stateValue = "已发货";
                    }
                    else if (state == 4)
                    {
                        stateValue = "退货";
                    }
                    else if (state == 5)
                    {
                        stateValue = "订单完成";
                    }
                    else if (state == 6)
                    {
                        stateValue = "订单已作废";
                    }
                }
            }
            // Still empty when the pay type was not found or the state matched none of the
            // branches.
            return stateValue;
        }
        #endregion

        #region 根据订单01库的排队控制 --- 查询订单生成回执
        public static SSF_OrderForm GetSSF_OrderTState(int ProGroupBuySecKillState, string number)
        {

            // Calls the service overload of GetAllSSF_OrderForms2 that takes this state value and
            // number, not the date-range overload used by GetAllSSF_OrderForms2 further down.
            return SSF_OrderFormService.GetAllSSF_OrderForms2(ProGroupBuySecKillState, number);
        }
        #endregion

        #region 根据订单后台显示状态
        /// <summary>
        /// The back-office counterpart of GetSSF_OrderFormState, with the same lookup and branch
        /// layout but longer labels that also name the next step. For example, a cash-on-delivery
        /// order at state 2 gives 已发货 等待付款 (shipped, awaiting payment), while another pay type at
        /// state 2 gives 付款已确认 等待发货 (payment confirmed, awaiting shipment). It returns an empty
        /// string under the same conditions.
        /// </summary>
        public static string GetAllSSF_OrderFormState(int state, int paytype)
        {
            string stateValue = string.Empty;
            string payvalue = string.Empty;
            SSF_PayType model = new SSF_PayType();
            model = SSF_PayTypeManager.GetSSF_PayTypeById(paytype);
            if (model != null)
            {
                payvalue = model.PayTypeName;
                if (payvalue == "货到付款")
                {
                    if (state == 0)
                    {
                        stateValue = "订单未处理（待电话确认后才可确认订单）";
                    }
                    else if (state == 1)
                    {
                        stateValue = "订单确认 等待发货";
                    }
                    else if (state == 2)
                    {
                        stateValue = "已发货 等待付款";
                    }
                    else if (state == 3)
                    {
                        stateValue = "客户已付款 等待确认完成订单";
                    }
                    else if (state == 4)
                    {
                        stateValue = "退货的订单";
                    }
                    else if (state == 5)
                    {
                        stateValue = "付款确认 订单完成";
                    }
                    else if (state == 6)
                    {
                        stateValue = "废弃的订单";
                    }
                }
                else
                {
                    if (state == 0)
                    {
                        stateValue = "订单未处理";
                    }
                    else if (state == 1)
                    {
                        stateValue = "订单确认，等待付款";
                    }
                    else if (state == 2)
                    {
                        stateValue = "付款已确认 等待发货";
                    }
                    else if (state == 3)
                    {
                        stateValue = "已发货 等待客户确认完成订单";
                    }
                    else if (state == 4)
                    {
                        stateValue = "退货的订单";
                    }
                    else if (state == 5)
                    {
                        stateValue = "订单完成";
                    }
                    else if (state == 6)
                    {
                        stateValue = "废弃的订单";
                    }
                }
            }
            return stateValue;
        }
        #endregion

        #region 根据订单支付方式显示
        /// <summary>
        /// Returns the pay type's name, or the literal string "0" when no pay type exists for the
        /// id, so callers must test for "0" rather than for null or empty.
        /// </summary>
        public static string GetPayType(int paytypeid)
        {
            SSF_PayType model = new SSF_PayType();
            model = SSF_PayTypeManager.GetSSF_PayTypeById(paytypeid);
            if (model != null)
            {
                return model.PayTypeName;
            }
            else
            {
                return "0";
            }
        }

        #endregion
        public static SSF_OrderForm getSSF_OrderForm(string FormId)
        {
            // Forwards the form id to the service's getSSF_OrderForm, which is a separate method
            // from GetSSF_OrderFormByFormId above.
            return SSF_OrderFormService.getSSF_OrderForm(FormId);
        }
        #region 通过订单编号与商品名称
        /// <summary>
        /// Builds a comma-joined list of product names for an order's cart rows. With several rows,
        /// their ProNumber values are joined with commas and split again, each piece is looked up
        /// as a product, and the names of the products found are joined; pieces that match no
        /// product are skipped. For example, rows holding "A" and "B,C" become "A,B,C", so up to
        /// three names come back. A single row is handled in the else branch below, and an order
        /// with no rows gives 该商品不存在！ (product does not exist).
        /// </summary>
        public static string ProductName(string orderId)
        {
            string productName = "";
            System.Collections.Generic.List<SSF_ShopCart> shopcartlist = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(orderId);
            if (shopcartlist.Count != 0)
            {
                if (shopcartlist.Count > 1)
                {
                    string productNumberList = "";
                    foreach (SSF_ShopCart item in shopcartlist)
                    {
                        if (item != null)
                        {
                            // Adds a comma only after the first number, so the joined text has no
                            // leading comma.
                            if (productNumberList != "")
                            {
                                productNumberList = productNumberList + "," + item.ProNumber;
                            }
                            else
                            {
                                productNumberList = item.ProNumber;
                            }
                        }
                    }
                    // Empty only when every row was null or had an empty ProNumber.
                    if (productNumberList != "")
                    {
                        string[] numlist = productNumberList.Split(new char[] { ',' });
                        if (numlist.Length > 1)
                        {
                            foreach (string value in numlist)
                            {
                                string number = value;
                                // Empty pieces, which come from doubled or trailing commas, are
                                // skipped.
                                if (number != "")
                                {
                                    SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(number);
                                    if (product != null)
                                    {
                                        // The first name found starts the list, and later names
                                        // are appended after a comma, so names of missing products
                                        // leave no gaps.
                                        if (productName == "")
                                        {
                                            productName = product.ProName;
                                        }
                                        else
                                        {
                                            productName = productName + "," + product.ProName;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(shopcartlist[0].ProNumber);
                            if (product != null)
                            {
                                productName = product.ProName;
                            }
                        }
                    }
                    else
                    {
                        productName = "该商品不存在！";
                    }
                }
                else
                {
                    // IsGift == 1 marks a gift row. Its ProNumber is read as an int gift id, so a
                    // non-numeric value makes Convert.ToInt32 throw a FormatException.
                    if (shopcartlist[0].IsGift == 1)
                    {
                        SSF_Gift gift = SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(shopcartlist[0].ProNumber));
                        if (gift != null)
                        {
                            productName = gift.GiftName;
                        }
                        else
                        {
                            productName = "该商品不存在！";
                        }
                    }
                    else
                    {
                        // A single non-gift row may still hold several comma-separated product
                        // numbers in its ProNumber.
                        if (shopcartlist[0].ProNumber != "")
                        {
                            string[] numlist = shopcartlist[0].ProNumber.Split(new char[] { ',' });
                            // More than one piece triggers the same per-number lookup and join as
                            // in the multi-row branch.
                            if (numlist.Length > 1)
                            {
                                foreach (string value in numlist)
                                {
                                    string number = value;
                                    if (number != "")
                                    {
                                        SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(number);
                                        if (product != null)
                                        {
                                            if (productName == "")
                                            {
                                                productName = product.ProName;
                                            }
                                            else
                                            {
                                                productName = productName + "," + product.ProName;
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {
                                SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(shopcartlist[0].ProNumber);
                                if (product != null)
                                {
                                    productName = product.ProName;
                                }
                            }
                        }
                        else
                        {
                            productName = "该商品不存在！";
                        }
                    }
                }
            }
            else
            {
                productName = "该商品不存在！";
            }
            // May still be empty when numbers were present but none of them matched a product.
            return productName;
        }

        #endregion

        /// <summary>
        /// 导出订单
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormOutputList(string starDate, string endDate)
        {
            // The start and end dates are strings passed straight through, and the result comes
            // back as a PagedDataSource for export.
            return SSF_OrderFormService.SearchSSF_OrderFormOutputList(starDate, endDate);
        }
     /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip,int type,int junk)
        {
            // All the string filters pass through untouched; the looked-up pay type id is placed
            // between type and junk in the service call.
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            return SSF_OrderFormService.SearchSSF_OrderFormList(currentpage, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip,type, paytypeid,junk);
        }
        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllOrderFormList(string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip,int type)
        {
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            // The non-paged form of the search: the same filters plus the looked-up pay type id,
            // returned as a list.
            return SSF_OrderFormService.GetAllOrderFormList(userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip,type, paytypeid);
        }
        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetAllOrderFormList2(string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int proGroupBuySecKillState)
        {
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            // Like GetAllOrderFormList, but it also passes proGroupBuySecKillState on to the
            // service.
            return SSF_OrderFormService.GetAllOrderFormList2(userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypeid, proGroupBuySecKillState);
        }


        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetSSF_OrderFormsBySql(string sql)
        {
            // Forwards the caller's sql text unchanged and returns the resulting list.
            return SSF_OrderFormService.GetSSF_OrderFormsBySql(sql);
        }
        public static SSF_OrderForm GetSSF_OrderFormsBySqlOne(string sql)
        {
            // The single-row form of GetSSF_OrderFormsBySql.
            return SSF_OrderFormService.GetSSF_OrderFormsBySqlOne(sql);
        }

        /// <summary>
        /// 获取全部的根据状态的订单--定制
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderForm> GetOrderFormCountByState(int state)
        {
            // Despite its name, this returns the matching orders themselves and not a count. It
            // loads every order and filters them in memory. For state 0 it keeps orders at state 0
            // whose pay type is not the one from GetSSF_PayTypeYFK. For states 1 and 2, orders
            // with the GetSSF_PayTypeHDFK pay type match on their own state, while orders with any
            // other pay type match on the swapped state. Any other argument returns an empty list.
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            int paytypeid2 = SSF_PayTypeService.GetSSF_PayTypeYFK();
            List<SSF_OrderForm> list = new List<SSF_OrderForm>();
            List<SSF_OrderForm> orders = SSF_OrderFormService.GetAllSSF_OrderForms() as List<SSF_OrderForm>;
            foreach (SSF_OrderForm itm in orders)
            {
                if (state == 0)
                {
                    //未处理：只有未处理的
                    if (itm.State == state && itm.PayType != paytypeid2)
                    {
                        list.Add(itm);
                    }
                }
                if (state == 1)
                {
                    //已确认：到付（已确认）
                    //预付款（已付款-已确认（财务确认付款））
                    if ((itm.State == state && itm.PayType == paytypeid) || (itm.State == 2 && itm.PayType != paytypeid))
                    {
                        list.Add(itm);
                    }
                }
                if (state == 2)
                {
                    // The mirror image of state 1: a non-matching pay type at state 1 lands here.
                    // For example, a prepaid-style order at state 1 is returned for state 2, and
                    // one at state 2 is returned for state 1.
                    if ((itm.State == state && itm.PayType == paytypeid) || (itm.State == 1 && itm.PayType != paytypeid))
                    {
                        list.Add(itm);
                    }
                }
            }
            return list;
        }

        #region 扣减订单商品库存
        /// <summary>
        /// Subtracts an order's cart quantities from stock in two passes. The first pass only
        /// checks. It keeps a running total per product in need, and fails if a product's Stocks
        /// would fall below that total, or if a specification with positive Stock would fall below
        /// the row's ProCount. The second pass takes ProCount off the specification Stock (only
        /// when it is positive) and off the product's Stocks, adds it to SellNum, and saves each
        /// record at once. For example, two rows of 3 and 4 for a product with Stocks 6 give need
        /// 7, so the method returns false before anything is written.
        /// </summary>
        public static bool SetProCount(string formid) {
            List<SSF_ShopCart> shoplist = (List<SSF_ShopCart>)SSF_ShopCartManager.GetAllSSF_ShopCarts(formid);
            Dictionary<int, long> need = new Dictionary<int, long>();
            foreach (SSF_ShopCart item in shoplist) {
                // A row's ProNumber may list several product numbers, and each of them is charged
                // the row's full ProCount.
                foreach (string number in item.ProNumber.Split(",".ToCharArray())) {
                    SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(number);
                    if (product != null && product.Id != 0)
                    {
                        // Summing across rows makes the product check cover the same product
                        // appearing in more than one row.
                        need[product.Id] = (need.ContainsKey(product.Id) ? need[product.Id] : 0) + item.ProCount;
                        SSF_ProStandardValue ssps = SSF_ProductManager.CurrentProStandardValue(product, item.ProStandardValue);
                        // A specification Stock of 0 or below skips the specification check, while
                        // the product's Stocks is always checked against the running total.
                        if ((ssps.Stock > 0 && 0 > (ssps.Stock) - item.ProCount) || 0 > (product.Stocks) - need[product.Id])
                        {
                            return false;
                        }
                    }
                }
            }
            foreach (SSF_ShopCart item in shoplist) {
                foreach (string number in item.ProNumber.Split(",".ToCharArray())) {
                    SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(number);
                    if (product != null)
                    {
                        if (product.Id != 0)
                        {                            
                            SSF_ProStandardValue ssps = SSF_ProductManager.CurrentProStandardValue(product, item.ProStandardValue);
                            // Specification stock is lowered only when it is positive, matching
                            // the check in the first pass.
                            if (ssps.Stock > 0)
                            {
                                if (0 > (ssps.Stock) - item.ProCount)
                                {
                                    return false;
                                }
                                ssps.Stock = (ssps.Stock) - item.ProCount;
                                SSF_ProStandardValueManager.ModifySSF_ProStandardValue(ssps);                               
                            }
                            // Checks this row's ProCount against the Stocks value returned by this
                            // lookup, before subtracting and saving.
                            if (0 > (product.Stocks) - item.ProCount)
                            {
                                return false;
                            }
                            product.Stocks = (product.Stocks) - item.ProCount;
                            // SellNum rises by the same amount that Stocks falls, so the two move
                            // together.
                            product.SellNum = product.SellNum + item.ProCount;
                            SSF_ProductManager.ModifySSF_Product(product);
                           
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        #region 还原订单商品库存
        /// <summary>
        /// Adds an order's cart quantities back to stock. For every product number in each row, the
        /// row's ProCount is added to the matched specification Stock and to the product's Stocks
        /// and taken off SellNum, and each record is saved immediately. No stock checks are made,
        /// and each call adds the quantities again.
        /// </summary>
        public static void SetProductCount(string formid) {
            List<SSF_ShopCart> shoplist = (List<SSF_ShopCart>)SSF_ShopCartManager.GetAllSSF_ShopCarts(formid);
            foreach (SSF_ShopCart item in shoplist) {
                foreach (string number in item.ProNumber.Split(",".ToCharArray()))
                {
                    SSF_Product product = SSF_ProductManager.GetSSF_ProductByNumber(number);
                    if (product != null)
                    {
                        if (product.Id != 0)
                        {                          
                            SSF_ProStandardValue ssps = SSF_ProductManager.CurrentProStandardValue(product, item.ProStandardValue);
                            // Added whatever the current Stock value is, including 0.
                            ssps.Stock = ssps.Stock + item.ProCount;
                            SSF_ProStandardValueManager.ModifySSF_ProStandardValue(ssps);
                            product.Stocks = (product.Stocks) + item.ProCount;
                            product.SellNum = product.SellNum - item.ProCount;
                            SSF_ProductManager.ModifySSF_Product(product);
                        }
                    }
                }
            }
        }
        #endregion

        public static int GetSSF_OrderFormByIds(long id)
        {
            // Returns an int for the long id, with its meaning set by the service.
            return SSF_OrderFormService.GetSSF_OrderFormByIds(id);
        }

        public static string GetAllPrices()
        {
            // The order total comes back as a string, not a number, and is passed on unchanged.
            return SSF_OrderFormService.GetAllPrices();
        }
        public static int GetAllCount()
        {
            return SSF_OrderFormService.GetAllCount();
        }

        /// <summary>
        /// 条件查询订单
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource SearchSSF_OrderFormconList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
        {
            int paytypeid = SSF_PayTypeService.GetSSF_PayTypeHDFK();
            // Passes the pay type id from GetSSF_PayTypeHDFK, as the other search methods do,
            // together with junk and proGroupBuySecKillState.
            return SSF_OrderFormService.SearchSSF_OrderFormconList(currentpage, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypeid, junk, proGroupBuySecKillState);
        }

        /// <summary>
        /// 条件查询--根据没有组合订单条件
        /// </summary>
        /// <returns></returns>
        public static List<SSF_OrderForm> GetAllSSF_OrderForms2(string fomrid, string begdate, string enddate)
        {
            // The date-range overload of the service's GetAllSSF_OrderForms2; the form id and
            // dates are strings passed through as given.
            return SSF_OrderFormService.GetAllSSF_OrderForms2(fomrid, begdate, enddate);
        }
        /// <summary>
        /// 条件查询--根据组合订单条件
        /// </summary>
        /// <param name="fomrid"></param>
        /// <returns></returns>
        public static List<SSF_OrderForm> GetAllSSF_OrderForms3(string fomrid, string begdate, string enddate)
        {
            return SSF_OrderFormService.GetAllSSF_OrderForms3(fomrid, begdate, enddate);
        }

        public static int GetOrderCount(string UserId)
        {
            // Counts a user's orders by the string UserId; the number comes straight from the
            // service.
            return SSF_OrderFormService.GetOrderCount(UserId);
        }
        /// <summary>
        /// 取用户订单
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static string GetUserOrder(string UserId)
        {
            return SSF_OrderFormService.GetUserOrder(UserId);
        }
        /// <summary>
        /// 修改订单中的标记与退货数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool ModifySSF_OrderFormReturnPrimary(string id)
        {
            // Takes the order id as a string and returns the service's success flag.
            return SSF_OrderFormService.ModifySSF_OrderFormReturnPrimary(id);
        }

        #region 条件获取订单
        public static IList<SSF_OrderForm> GetSSF_OrderFormListByCondition(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
        {
            // Unlike the search methods above, this passes the caller's own paytypename to the
            // service instead of looking up a pay type id.
            return SSF_OrderFormService.GetSSF_OrderFormListByCondition(currentpage, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState);
        }
        #endregion

        #region 订单列表分页获取
        public static int GetOrderPageCount(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
        {
            // Takes the same arguments as GetSSF_OrderFormListByCondition, including currentpage,
            // and forwards them unchanged.
            return SSF_OrderFormService.GetOrderPageCount(currentpage, userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState);
        }
        //按组合条件获取订单总数
        public static int GetOrderAllCount(string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
        {
            // The same filters without the page number, forwarded unchanged to get the overall
            // total.
            return SSF_OrderFormService.GetOrderAllCount(userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk, proGroupBuySecKillState);
        }
        #endregion

        #region 获取当天订单数
        public static int GetOrderCountByToday()
        {
            // Takes no arguments; how "today" is worked out is left to the service.
            return SSF_OrderFormService.GetOrderCountByToday();
        }

        #endregion
        
        #region 会员订单排行
        public static IList<SSF_OrderForm> GetAllOrderForm(int page, string member, string consignee, string orderNum, string bt, string et)
        {
            // Page and the string filters are forwarded as given, and the list comes back from the
            // service.
            return SSF_OrderFormService.GetAllOrderForm(page, member, consignee, orderNum, bt, et);
        }
        #endregion

        #region 会员订单排行
        public static int GetAllOrderFormCount(int page, string member, string consignee, string orderNum, string bt, string et,bool bol)
        {
            // bol goes straight to the service, and its effect on the count is decided there.
            return SSF_OrderFormService.GetAllOrderFormCount(page, member, consignee, orderNum, bt, et, bol);
        }
        #endregion
    }
}
