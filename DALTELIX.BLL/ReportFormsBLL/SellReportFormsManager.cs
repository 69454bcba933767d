/*
 * Computes product sales figures from shopping-cart rows and the orders they belong to. Each
 * method gathers cart rows (by product number, by every product of a class, or all of them) and
 * keeps one row per order id. It then loads each order and keeps it only if State is 5 and AddDate
 * lies strictly between bt and et; when both dates are empty, every State 5 order is kept.
 * GetSellCount returns how many orders qualify, and GetSellPrice adds the product's cart totals
 * within them. GetSellAllPrices adds either cart totals or order prices, depending on whether a
 * class id is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.Models;
using DALTELIX.DAL;
namespace DALTELIX.BLL.ReportFormsBLL
{
    /// <summary>
    /// 产品销售查询
    /// </summary>
    public static class SellReportFormsManager
    {
        /// <summary>
        /// 对商品的操作<购物车>
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_ShopCart> GetSSF_ShopCartByProNum(string num)
        {
            return SSF_ShopCartService.GetSSF_ShopCartByProNum(num);
        }

        /// <summary>
        /// 商品的销售量
        /// </summary>
        public static int GetSellCount(string pronum,string bt,string et)
        {
            List<SSF_ShopCart> cart = GetSSF_ShopCartByProNum(pronum) as List<SSF_ShopCart>;
            List<SSF_OrderForm> form = new List<SSF_OrderForm>();
            // seen keeps one cart row per OderFormId, so an order with several rows for this
            // product is loaded and counted once.
            List<SSF_ShopCart> seen = new List<SSF_ShopCart>();
            foreach (SSF_ShopCart temp in cart)
            {
                if (seen.Exists(x => object.Equals(x.OderFormId, temp.OderFormId)))
                {
                    continue;
                }
                seen.Add(temp);
                SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(temp.OderFormId);
                if (order != null)
                {
                    // If only one of bt and et is empty, neither branch matches and the order is
                    // not counted.
                    if (order.State == 5 && bt == "" && et == "")
                    {
                        form.Add(order);
                    }
                    if (order.State == 5 && bt != "" && et != "")
                    {
                        // Both bounds are exclusive, so an order added exactly at bt or et is left
                        // out. A non-empty bt or et must parse as a date, or Convert.ToDateTime
                        // throws.
                        if (Convert.ToDateTime(bt).CompareTo(order.AddDate) < 0 && order.AddDate.CompareTo(Convert.ToDateTime(et)) < 0)
                        {
                            form.Add(order);
                        }
                    }
                }
            }
            // This counts distinct qualifying orders, not item quantities.
            return form.Count;
        }

        /// <summary>
        /// 某个商品的销售额
        /// </summary>
        /// <returns></returns>
        public static decimal GetSellPrice(string pronum,string bt,string et)
        {
            decimal price = 0.00m;

            List<SSF_ShopCart> cart = GetSSF_ShopCartByProNum(pronum) as List<SSF_ShopCart>;
            List<SSF_OrderForm> form = new List<SSF_OrderForm>();
            List<SSF_ShopCart> seen = new List<SSF_ShopCart>();
            foreach (SSF_ShopCart temp in cart)
            {
                // Same one-row-per-order rule as in GetSellCount; the full cart list is still used
                // for the sums below.
                if (seen.Exists(x => object.Equals(x.OderFormId, temp.OderFormId)))
                {
                    continue;
                }
                seen.Add(temp);
                SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(temp.OderFormId);
                if (order != null)
                {
                    if (order.State == 5 && bt == "" && et == "")
                    {
                        form.Add(order);
                    }
                    if (order.State == 5 && bt != "" && et != "")
                    {
                        if (Convert.ToDateTime(bt).CompareTo(order.AddDate) < 0 && order.AddDate.CompareTo(Convert.ToDateTime(et)) < 0)
                        {
                            form.Add(order);
                        }
                    }
                }
            }
            if (form.Count != 0)
            {
                foreach (SSF_OrderForm of in form)
                {
                    // Adds every cart row of this product in the order, not just the first one
                    // seen: rows of 30 and 20 add 50.
                    price += cart.Where(x => x.OderFormId == of.FormId).Sum(x => x.TotalPrice);
                }
            }
            return price;
        }
        /// <summary>
        /// 总的销售额
        /// </summary>
        public static decimal GetSellAllPrices(int classid,string bt,string et)
        {
            decimal price = 0.00m;
            List<SSF_ShopCart> cart = new List<SSF_ShopCart>();
            if (classid != 0)
            {
                string classlist = SSF_ProductManager.GetClassList(classid, classid.ToString());
                //根据classid取出此类下的所有商品的编码  
                List<SSF_Product> pro = SSF_ProductService.GetSSF_ProductsByClassId(classid) as List<SSF_Product>;
                foreach(SSF_Product p in pro)
                {
                    List<SSF_ShopCart> shopcart_temp = GetSSF_ShopCartByProNum(p.Number) as List<SSF_ShopCart>;
                    foreach (SSF_ShopCart c1 in shopcart_temp)
                    {
                        if (c1 != null)
                        {
                            cart.Add(c1);
                        }
                    }
                }
            }
            else 
            {
                // A classid of 0 means the report covers all cart rows.
                cart = SSF_ShopCartService.GetAllSSF_ShopCart() as List<SSF_ShopCart>;
            }
            //取出全部商品的订单
            List<SSF_OrderForm> form = new List<SSF_OrderForm>();
            List<SSF_ShopCart> seen = new List<SSF_ShopCart>();
            foreach (SSF_ShopCart c in cart)
            {
                if (seen.Exists(x => object.Equals(x.OderFormId, c.OderFormId)))
                {
                    continue;
                }
                seen.Add(c);
                SSF_OrderForm order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(c.OderFormId);
                if (order != null)
                {
                    if (order.State == 5 && bt == "" && et == "")
                    {
                        form.Add(order);
                    }
                    if (order.State == 5 && bt != "" && et != "")
                    {
                        if (Convert.ToDateTime(bt).CompareTo(order.AddDate) < 0 && order.AddDate.CompareTo(Convert.ToDateTime(et)) < 0)
                        {
                            form.Add(order);
                        }
                    }
                }
            }
            if (form.Count != 0)
            {
                foreach (SSF_OrderForm of in form)
                {
                    // With a class, only the class's cart rows in each order are added. Without
                    // one, the order's own Price is added once per qualifying order.
                    price += classid != 0 ? cart.Where(x => x.OderFormId == of.FormId).Sum(x => x.TotalPrice) : of.Price;
                }
            }
            return price;
        }
    }
}
