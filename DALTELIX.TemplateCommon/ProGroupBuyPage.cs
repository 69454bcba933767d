/*
 * Gathers group-buy data for templates. getGroupBuyColumn and getGroupBuyMain fill a shared
 * Velocity context with lists from SSF_GroupBuyManager. The other methods each return an
 * SSF_TempleteGeValue that a template evaluates per item: the newest group buy with its product, a
 * product with its standard choices, time left, units sold in a window and a status code.
 * SSF_GroupBuyCount also writes back, calling ModifySSF_GroupBuyById once the member count has
 * reached the given count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;

namespace DALTELIX.TemplateCommon
{
    internal static class ProGroupBuyPage
    {
        public static VelocityContext getGroupBuyColumn(VelocityContext vcp)
        {
            vcp.Put("GroupListTuanGou", SSF_GroupBuyManager.GetAllSSF_GroupBuysByUseTuanGou3().ToList());
            vcp.Put("GroupListTuanEnd", SSF_GroupBuyManager.GetAllSSF_GroupBuysByUseTuanGou2().ToList());

            return vcp;
        }

        public static VelocityContext getGroupBuyMain(VelocityContext vcp)
        {
            vcp.Put("GroupList", SSF_GroupBuyManager.GetAllSSF_GroupBuysByUse().ToList());
            return vcp;
        }

        /// <summary>
        /// 首页获取最新的一个团购产品
        /// </summary>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSSF_GroupBuyByCount()
        {
            SSF_GroupBuyValue value = new SSF_GroupBuyValue();
            // Asks for one group buy; the as-cast gives null if the manager returns another
            // collection type, and an empty list leaves GroupBuy and Product as the new value
            // object set them.
            List<SSF_GroupBuy> newGroupBuy = SSF_GroupBuyManager.GetSSF_GroupBuyByCount(1) as List<SSF_GroupBuy>;
            if (newGroupBuy.Count > 0)
            {
                value.INeedValue.GroupBuy = newGroupBuy[0];
                // The product is looked up by that group buy's ProId, so Product always matches
                // the GroupBuy just stored.
                value.INeedValue.Product = SSF_ProductManager.GetSSF_ProductById(value.INeedValue.GroupBuy.ProId);
            }

            return value;
        }
        /// <summary>
        /// 根据id获取产品
        /// </summary>
        /// <param name="pid"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue getproByG(int pid)
        {
            SSF_GetProductValue value = new SSF_GetProductValue();
            // GetProStandatChooies works on a list, so the single product is wrapped in a
            // one-element list and element 0 of the result is taken.
            List<SSF_Product> product = new List<SSF_Product>();
            product.Add(SSF_ProductManager.GetSSF_ProductById(pid));
            value.INeedValue = TemplateUse.GetProStandatChooies(product)[0];
            return value;
        }
        /// <summary>
        /// 天
        /// </summary>
        /// <param name="groupTime"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetzongTian(DateTime groupTime)
        {
            SSF_GetTimeSpanValue value =new SSF_GetTimeSpanValue();
            // Gives a TimeSpan that turns negative once groupTime has passed; a time 36 hours
            // ahead yields 1 day 12 hours.
            value.INeedValue=groupTime-DateTime.Now;
            return value;
        }
        /// <summary>
        /// 团购产品是否卖出
        /// </summary>
        /// <param name="gId"></param>
        /// <param name="count"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue SSF_GroupBuyCount(int gId, int count, string beginTime, string endTime, int proid)
        {
            SSF_GetValue value = new SSF_GetValue();
            // The total starts at 0 and is returned as a string; with gId 0 nothing is queried and
            // "0" comes back.
            int retvalue = 0;
            if (gId != 0)
            {

                // Counts group members for this product within the begin–end window, passing "" as
                // the user id.
                int memcount = SSF_GroupMemberManager.GetSSF_GroupMemberByUserIdProIdDateCount("", proid, beginTime, endTime);

                // Sales are summed only while count exceeds the member count: count 10 with 3
                // members sums sales, count 3 with 3 members takes the else branch.
                if (count > memcount)
                {
                    SSF_Product product = SSF_ProductManager.GetSSF_ProductById(proid);
                    string purnumber = product.Number;
                    // Walks from cart lines carrying the product number to their orders in the
                    // window, then to every cart line of each order, adding ProCount only for
                    // lines of this product.
                    List<SSF_ShopCart> arr = SSF_ShopCartManager.GetAllSSF_ShopCartsByProNumber(purnumber);
                    foreach (SSF_ShopCart msg in arr)
                    {
                        string _num = msg.OderFormId;
                        List<SSF_OrderForm> arrs = SSF_OrderFormManager.GetAllSSF_OrderForms2(_num, beginTime, endTime);

                        foreach (SSF_OrderForm ms in arrs)
                        {
                            string m = ms.FormId;
                            List<SSF_ShopCart> shops = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(m);
                            if (shops.Count > 0)
                            {
                                foreach (SSF_ShopCart sCart in shops)
                                {
                                    if (purnumber == sCart.ProNumber)
                                    {
                                        retvalue = retvalue + sCart.ProCount;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    // When members have reached count, the group buy is updated through
                    // ModifySSF_GroupBuyById(gId, 0) and the returned total stays "0".
                    SSF_GroupBuyManager.ModifySSF_GroupBuyById(gId, 0);
                }
            }

            value.INeedValue = retvalue.ToString();
            return value;
        }

        /// <summary>
        /// 是否团购判断
        /// </summary>
        /// <param name="groubuystate"></param>
        /// <param name="BegDate"></param>
        /// <param name="EndDate"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue Tuangou(int groubuystate, DateTime BegDate, DateTime EndDate)
        {
            SSF_GetIntValues value = new SSF_GetIntValues();
            // Only state 1 is classified; any other state returns the value object without setting
            // INeedValue.
            if (groubuystate == 1)
            {
                // 1 means both dates lie ahead, 2 means begin has passed and end is ahead, and 3
                // covers the rest, including a begin exactly at now or an end already past.
                if ((BegDate.CompareTo(DateTime.Now) > 0) && (EndDate.CompareTo(DateTime.Now) > 0))
                {
                    value.INeedValue = 1;
                }
                else if ((BegDate.CompareTo(DateTime.Now) < 0) && (EndDate.CompareTo(DateTime.Now) > 0))
                {
                    value.INeedValue = 2;
                }
                else
                {
                    value.INeedValue = 3;
                }
            }

            return value;
        }
    }
}
