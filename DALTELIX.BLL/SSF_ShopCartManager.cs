/*
 * Forwards every shopping cart operation unchanged to the same-named method of
 * SSF_ShopCartService, so validation and SQL live in the service. Cart rows are looked up by order
 * number, product number, member or raw SQL, and are keyed by long ids rather than int. Totals for
 * an order come back as strings, and one listing returns a System.Web PagedDataSource ready for
 * binding.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 购物车业务类,调用SSF_ShopCartService
    /// </summary>
    public static class SSF_ShopCartManager
    {
        #region SSF_ShopCart

        public static SSF_ShopCart AddSSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            // Callers should use the returned cart, which comes from the service, not the object
            // they passed in.
            return SSF_ShopCartService.AddSSF_ShopCart(sSF_ShopCart);
        }

        public static void DeleteSSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            // Delete by entity returns nothing, while DeleteSSF_ShopCartById reports through its
            // bool whatever the service returns.
            SSF_ShopCartService.DeleteSSF_ShopCart(sSF_ShopCart);
        }

        public static bool DeleteSSF_ShopCartById(long id)
        {
            return SSF_ShopCartService.DeleteSSF_ShopCartById(id);
        }

        public static void ModifySSF_ShopCart(SSF_ShopCart sSF_ShopCart)
        {
            SSF_ShopCartService.ModifySSF_ShopCart(sSF_ShopCart);
        }

        public static SSF_ShopCart GetSSF_ShopCartById(long id)
        {
            return SSF_ShopCartService.GetSSF_ShopCartById(id);
        }

        /// <summary>
        /// 根据订单编号加载购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCarts(string formid)
        {
            // Several methods here load carts by order number and differ in return type or extra
            // arguments; this one returns an IList.
            return SSF_ShopCartService.GetAllSSF_ShopCarts(formid);
        }

        /// <summary>
        /// 根据订单编号加载购物车
        /// </summary>
        public static List<SSF_ShopCart> GetAllSSF_ShopCartFormid(string id)
        {
            return SSF_ShopCartService.GetAllSSF_ShopCartFormid(id);
        }

        /// <summary>
        /// 根据订单编号加载购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartFormids(string id, string price)
        {
            // The price argument is passed on as text; how it narrows the result is decided by the
            // service.
            return SSF_ShopCartService.GetAllSSF_ShopCartFormids(id, price);
        }

        /// <summary>
        /// 根据商品编号加载购物车
        /// </summary>
        public static List<SSF_ShopCart> GetAllSSF_ShopCartsByProNumber(string proNumber)
        {
            return SSF_ShopCartService.GetAllSSF_ShopCartsByProNumber(proNumber);
        }

        /// <summary>
        /// 根据会员编号加载购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsByUserId(string UserId)
        {
            // This overload takes only the member id; the two-argument overload below also filters
            // by order number.
            return SSF_ShopCartService.GetAllSSF_ShopCartsByUserId(UserId);
        }

        /// <summary>
        /// 根据会员编号 订单编号查找购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsByUserId(string userid, string FormOrderId)
        {
            return SSF_ShopCartService.GetAllSSF_ShopCartsByUserId(userid, FormOrderId);
        }

        /// <summary>
        /// 根据会员编号 产品编号查找产品的单价
        /// </summary>
        public static string GetAllSSF_ShopCartsBypus(string userid, string proNum)
        {
            // The unit price comes back as a string, so callers must parse it before doing
            // arithmetic.
            return SSF_ShopCartService.GetAllSSF_ShopCartsBypus(userid, proNum);
        }

        /// <summary>
        /// 根据会员编号 产品编号查找产品的数量
        /// </summary>
        public static int GetAllSSF_ShopCartsBypusa(string userid, string proNum)
        {
            return SSF_ShopCartService.GetAllSSF_ShopCartsBypusa(userid, proNum);
        }

        /// <summary>
        /// 根据订单编号加载列表
        /// </summary>
        public static PagedDataSource GetAllSSF_ShopCartsList(string formid)
        {
            // Returns a PagedDataSource, which ties this layer to System.Web.UI.WebControls.
            return SSF_ShopCartService.GetAllSSF_ShopCartsList(formid);
        }

        /// <summary>
        /// 根据订单编号查找购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsListByOrder(string formid)
        {
            return SSF_ShopCartService.GetAllSSF_ShopCartsListByOrder(formid);
        }

        /// <summary>
        /// 根据SQL查找购物车
        /// </summary>
        public static IList<SSF_ShopCart> GetAllSSF_ShopCartsListBySql(string sql)
        {
            // The SQL text is passed through as given, so the caller writes the whole query.
            return SSF_ShopCartService.GetAllSSF_ShopCartsListBySql(sql);
        }

        /// <summary>
        /// 根据订单编号求出商品件数
        /// </summary>
        public static string GetSSF_ShopCartsCount(string formid)
        {
            // Both the item count here and the amount below are strings; convert them before
            // comparing or summing.
            return SSF_ShopCartService.GetSSF_ShopCartsCount(formid);
        }

        /// <summary>
        /// 根据订单编号求出商品金额
        /// </summary>
        public static string GetSSF_ShopCartsPrice(string formid)
        {
            return SSF_ShopCartService.GetSSF_ShopCartsPrice(formid);
        }

        #endregion
    }
}
