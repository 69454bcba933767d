/*
 * Static facade for shopping-cart queries and updates. Every member forwards directly to
 * SSF_ShopService. Listing calls return a PagedDataSource ready for binding, while counts, prices
 * and points come back as strings. Cart rows are keyed by user and product. GetSSF_ShopCart also
 * matches color and size, and GetSSF_ShopCartAdd also matches a spec-value string.
 * ModifySSF_ShopCartEditOrderForm attaches a user's cart to an order id.
 */
using System.Collections.Generic;

using DALTELIX.Models;
using DALTELIX.DAL;
using System.Web.UI.WebControls; 

namespace DALTELIX.BLL
{
    public static class SSF_ShopManager
    {   
        /// <summary>
        ///  获取会员购物车中的商品
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_ShopCartsByMember(string UserId)
        {
            // Returns the service's PagedDataSource as is. Page size and index are whatever the
            // service set.
            return SSF_ShopService.GetAllSSF_ShopCartsByMember(UserId);
        }

        /// <summary>
        /// 获取会员的普通购物车中的商品
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="IsGift"></param>
        /// <returns></returns>
        public static PagedDataSource GetShopCartsByMember(string UserId, int IsGift)
        {
            // IsGift is passed through unchanged, so the service decides which cart rows match
            // each value.
            return SSF_ShopService.GetShopCartsByMember(UserId, IsGift);
           
        }

        /// <summary>
        /// 订单保存的购物车中的商品
        /// </summary>
        /// <param name="FormId"></param>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_ShopCartsByFormId(string FormId)
        {
            return SSF_ShopService.GetAllSSF_ShopCartsByFormId(FormId);
        }

        /// <summary>
        /// 查询用户会员的购物车中是否有相应的商品
        /// </summary>
        /// <param name="ProNumber"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static SSF_ShopCart GetSSF_ShopCart(string ProNumber, string UserId, string Color, string Size)
        {
            // A row matches on all four values. The same product in a different color or size is a
            // separate cart row.
            return SSF_ShopService.GetSSF_ShopCart(ProNumber, UserId, Color, Size);
        }


        public static SSF_ShopCart GetSSF_ShopCartAdd(string ProNumber, string UserId, string proStandarValStr)
        {
            // Looks up a cart row by the specification-value string instead of separate color and
            // size values, for adding to a cart.
            return SSF_ShopService.GetSSF_ShopCartAdd(ProNumber, UserId, proStandarValStr);
        }


        /// <summary>
        /// 修改购物车中的对象
        /// </summary>
        /// <param name="sSF_ShopCart"></param>
        public static bool ModifySSF_ShopCartEditShopcart(SSF_ShopCart sSF_ShopCart)
        {
            return SSF_ShopService.ModifySSF_ShopCartEditShopcart(sSF_ShopCart);
        }


        /// <summary>
        /// 获取会员在购物车中的商品数量
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static string GetSSF_ShopCartsCount(string UserId)
        {
            // The count comes back as a string, so callers must parse it before doing arithmetic.
            return SSF_ShopService.GetSSF_ShopCartsCount(UserId);
        }
        /// <summary>
        /// 计算购物车中价格
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static string GetSSF_ShopCartsPrice(string UserId)
        {
            // The total price also comes back as a string from the service.
            return SSF_ShopService.GetSSF_ShopCartsPrice(UserId);
        }

        /// <summary>
        /// 修改订单ID
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="OderFormId"></param>
        public static bool ModifySSF_ShopCartEditOrderForm(string UserId, string OderFormId)
        {
            // Returns the service's success flag for linking this user's cart rows to the given
            // order id.
            return SSF_ShopService.ModifySSF_ShopCartEditOrderForm(UserId, OderFormId);
        }

        public static SSF_OrderForm GetSSF_OrderFormByFormId(string FormId)
        {
            // This lookup goes through SSF_ShopService, separately from
            // SSF_OrderFormManager.GetSSF_OrderFormByFormId, which the points and review code use.
            return SSF_ShopService.GetSSF_OrderFormByFormId(FormId);
        }

        public static IList<SSF_ShopCart> GetAllSSF_ShopCarts(string FormId)
        {
            // Returns the cart rows saved under one order id as an IList. This is the same shape
            // that SSF_ShopCartManager.GetAllSSF_ShopCarts supplies to the points methods.
            return SSF_ShopService.GetAllSSF_ShopCarts(FormId);
        }

        #region 计算总积分SSF_ProAttributeValue

        /// <summary>
        /// 获取会员的普通购物车中的商品总积分
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static string GetSSF_ShopCartsJF(string UserId)
        {
            // The points total for the member's cart is a string and must be parsed before it is
            // added to JF.
            return SSF_ShopService.GetSSF_ShopCartsJF(UserId);
           
        }

        #endregion
    }
}
