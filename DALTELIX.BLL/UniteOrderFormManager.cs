/*
 * Merges customer orders on the business side. UniteOrderForm either folds one named order into a
 * target, or folds in every order that shares the target's consignee name and address. Either way,
 * the source orders' cart items are moved to the target's FormId, the sources are deleted, and the
 * target's Price and ProPrice are saved. GetGatherName, GetAddress and GetOrderForm each load all
 * orders and filter them in memory, giving the distinct names, then the distinct addresses for a
 * name, then the orders for a name and address.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Collections;
using System.Web.Security;
using System.Data.SqlClient;
using System.Drawing.Text;

namespace DALTELIX.BLL
{
    #region UniteOrderFormManager

    /// <summary>
    /// UniteOrderFormManager
    /// </summary>
    public static class UniteOrderFormManager
    {
        #region 获取所有用户

        /// <summary>
        /// 获取所有用户
        /// </summary>
        public static IList<DALTELIX.Models.SSF_Member> GetAllMembers()
        {
            // Passes straight to the data layer with no filtering.
            return DALTELIX.DAL.UniteOrderFormService.GetAllMembers();
        }
        #endregion

        #region 合并订单

        /// <summary>
        /// 合并订单
        /// </summary>     
        public static void UniteOrderForm(long zid, string cod)
        {
            // zPrice and zProPrice collect totals only when merging all matching orders; merging a
            // single order adds to the target's existing values instead.
            decimal zPrice = 0; decimal zProPrice = 0; ;
            DALTELIX.Models.SSF_OrderForm zsingl = SSF_OrderFormManager.GetSSF_OrderFormById(zid);
            // A non-empty cod is the numeric id of one other order to merge, and Convert.ToInt64
            // throws on non-numeric text. An empty string means every order with the target's name
            // and address is merged.
            if (cod != "")
            {
                long id = Convert.ToInt64(cod);
                DALTELIX.Models.SSF_OrderForm osingl = SSF_OrderFormManager.GetSSF_OrderFormById(id);
                // Adds the source totals to the target: for example, a target Price of 30 plus a
                // source of 20 gives 50. The target is written back only at the end.
                zsingl.Price = zsingl.Price + osingl.Price;
                zsingl.ProPrice = zsingl.ProPrice + osingl.ProPrice;
                // Cart items are found by the source's FormId and moved to the target's FormId
                // before the source order is deleted, so no item is left pointing at a removed
                // order.
                IList<DALTELIX.Models.SSF_ShopCart> oshop = DAL.UniteOrderFormService.GetShopCartByFormId(osingl.FormId);
                foreach (DALTELIX.Models.SSF_ShopCart cart in oshop)
                {
                    cart.OderFormId = zsingl.FormId;
                    SSF_ShopCartManager.ModifySSF_ShopCart(cart);
                }
                SSF_OrderFormManager.DeleteSSF_OrderFormById(id);
            }
            else
            {
                // The target has its own name and address, so it appears in this list too. Its
                // totals are added to the sum, but the Id check below keeps its cart items and its
                // row in place.
                List<DALTELIX.Models.SSF_OrderForm> orderform = GetOrderForm(zsingl.GatherName, zsingl.Address) as List<DALTELIX.Models.SSF_OrderForm>;
                foreach (DALTELIX.Models.SSF_OrderForm order in orderform)
                {
                    zPrice = zPrice + order.Price; zProPrice = zProPrice + order.ProPrice;
                    if (order.Id != zid)
                    {
                        IList<DALTELIX.Models.SSF_ShopCart> oshop = DAL.UniteOrderFormService.GetShopCartByFormId(order.FormId);
                        foreach (DALTELIX.Models.SSF_ShopCart cart in oshop)
                        {
                            cart.OderFormId = zsingl.FormId;
                            SSF_ShopCartManager.ModifySSF_ShopCart(cart);
                        }
                        SSF_OrderFormManager.DeleteSSF_OrderFormById(order.Id);
                    }
                }
                // Totals are replaced, not added to: a target of 30 with matching orders of 20 and
                // 50 ends with Price 100.
                zsingl.Price = zPrice; zsingl.ProPrice = zProPrice;
            }
            // Saves the target's totals in both branches, after all cart moves and deletes have
            // been issued.
            SSF_OrderFormManager.ModifySSF_OrderForm(zsingl);
        }
        #endregion

        #region 获取分离的收货人

        /// <summary>
        /// 获取分离的收货人
        /// </summary>
        public static IList<string> GetGatherName()
        {
            List<string> name = new List<string>();
            List<DALTELIX.Models.SSF_OrderForm> orderform = SSF_OrderFormManager.GetAllSSF_OrderForms() as List<DALTELIX.Models.SSF_OrderForm>;
            for (int i = 0; i < orderform.Count; i++)
            {
                // Skips empty names and keeps each name once, in the order first seen.
                // List.Contains scans the whole list, so the cost grows with the square of the
                // number of distinct names.
                if (orderform[i].GatherName != "")
                {
                    if (!name.Contains(orderform[i].GatherName))
                    {
                        name.Add(orderform[i].GatherName);
                    }
                }
            }
            return name;
        }

        #endregion

        #region 获取分离的地址

        /// <summary>
        /// 获取分离的地址
        /// </summary>
        public static IList<string> GetAddress(string name)
        {
            // Filters every order in memory by an exact, case-sensitive name match before
            // collecting addresses.
            List<DALTELIX.Models.SSF_OrderForm> orderform = SSF_OrderFormManager.GetAllSSF_OrderForms() as List<DALTELIX.Models.SSF_OrderForm>;
            List<DALTELIX.Models.SSF_OrderForm> forms = new List<DALTELIX.Models.SSF_OrderForm>();
            foreach (DALTELIX.Models.SSF_OrderForm form in orderform)
            {
                if (form.GatherName == name) { forms.Add(form); }
            }
            List<string> address = new List<string>();
            for (int i = 0; i < forms.Count; i++)
            {
                // Same rule as GetGatherName: empty addresses are dropped, and each address is
                // kept once in the order first seen.
                if (forms[i].Address != "")
                {
                    if (!address.Contains(forms[i].Address))
                    {
                        address.Add(forms[i].Address);
                    }
                }
            }
            return address;
        }

        #endregion

        #region 根据名称和地址获取订单

        /// <summary>
        /// 根据名称和地址获取订单
        /// </summary>
        public static IList<DALTELIX.Models.SSF_OrderForm> GetOrderForm(string name, string address)
        {
            List<DALTELIX.Models.SSF_OrderForm> orderform = SSF_OrderFormManager.GetAllSSF_OrderForms() as List<DALTELIX.Models.SSF_OrderForm>;
            List<DALTELIX.Models.SSF_OrderForm> forms = new List<DALTELIX.Models.SSF_OrderForm>();
            foreach (DALTELIX.Models.SSF_OrderForm form in orderform)
            {
                // Both fields must match exactly, so an empty name or address matches only orders
                // whose field is also empty.
                if (form.GatherName == name && form.Address == address) { forms.Add(form); }
            }
            return forms;
        }

        #endregion
    }
    #endregion
}
