/*
 * Supplies data for the SecKill templates. getSecKillColumn and getSecKillProduct fill a Velocity
 * context with product lists. The other methods return SSF_TempleteGeValue wrappers that templates
 * evaluate per item: a status label, time left, units sold within a window, a status code, and the
 * end and begin times. GetBegTime works out the start of the current cycle for repeating
 * SSF_TimeToBuy entries, and GetMiaoshaCount walks carts and orders to total the quantities sold.
 */
using System;
using System.Collections.Generic;
using System.Web;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;
namespace DALTELIX.TemplateCommon
{
    internal static class SecKillPage
    {
        public static VelocityContext getSecKillColumn(VelocityContext vcp)
        {
            // The SecKill products from TemplateUse get their standard choices added by
            // GetProStandatChooies before going into prolist.
            vcp.Put("prolist", DALTELIX.BLL.TemplateUse.GetProStandatChooies(DALTELIX.BLL.TemplateUse.GetAllSecKillProList()));
            return vcp;
        }
        public static VelocityContext getSecKillProduct(VelocityContext vcp)
        {
            // Navigation bar 16 supplies the heading name; prolist2 holds the products from
            // GetSecKillProListByDate.
            SSF_NavigateBar Navigate = DALTELIX.BLL.SSF_NavigateBarManager.GetSSF_NavigateBarById(16);

            vcp.Put("NavigateName", Navigate.NavigateName);
            vcp.Put("prolist2", SSF_TimeToBuyManager.GetSecKillProListByDate());
            return vcp;
        }
        public static SSF_TempleteGeValue GetMS(DateTime CxBegDate, DateTime CxEndDate)
        {
            SSF_GetValue value = new SSF_GetValue();
            // The first label applies when begin has passed and end is ahead, the second when both
            // lie ahead, and the third otherwise, including a begin exactly at now.
            if ((CxBegDate.CompareTo(DateTime.Now) < 0) && (CxEndDate.CompareTo(DateTime.Now) > 0))
            {
                value.INeedValue = "正在抢购中";
            }
            else if ((CxBegDate.CompareTo(DateTime.Now) > 0) && (CxEndDate.CompareTo(DateTime.Now) > 0))
            {
                value.INeedValue = "还没开始";
            }
            else
            {
                value.INeedValue = "已结束";
            }
            return value;
        }
        public static SSF_TempleteGeValue GetzongTianpro(DateTime cxEndDate)
        {
            SSF_GetTimeSpanValue value = new SSF_GetTimeSpanValue();
            // Negative once cxEndDate has passed; templates receive the raw TimeSpan.
            value.INeedValue = cxEndDate - DateTime.Now; 
            return value;
        }
        public static SSF_TempleteGeValue GetMiaoshaCount(DateTime cxBegDate, DateTime cxEndDate,string number)
        {
            SSF_GetValue value = new SSF_GetValue();
            // number is an SSF_TimeToBuy id in text form, and Convert.ToInt32 throws
            // FormatException on non-numeric text; that entry's ProId selects the product.
            SSF_Product product = SSF_ProductManager.GetSSF_ProductById(SSF_TimeToBuyManager.GetSSF_TimeToBuyById(Convert.ToInt32(number)).ProId);
            int count = 0;
            List<SSF_ShopCart> arr = SSF_ShopCartManager.GetAllSSF_ShopCartsByProNumber(product.Number);
            foreach (SSF_ShopCart msg in arr)
            {
                string _num = msg.OderFormId;
                // The window dates are passed as strings through ToString, so their format follows
                // the current culture.
                List<SSF_OrderForm> arrs = SSF_OrderFormManager.GetAllSSF_OrderForms3(_num, cxBegDate.ToString(), cxEndDate.ToString());
                foreach (SSF_OrderForm ms in arrs)
                {
                    string m = ms.FormId;
                    List<SSF_ShopCart> shops = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(m);
                    if (shops.Count > 0)
                    {
                        // Only cart lines whose ProNumber equals the product's number add their
                        // ProCount; matching lines of 2 and 3 units give "5".
                        foreach (SSF_ShopCart sCart in shops)
                        {
                            if (product.Number == sCart.ProNumber)
                            {
                                count = count + sCart.ProCount;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
            }
            value.INeedValue = count.ToString();
            return value;
        }
        public static SSF_TempleteGeValue IsCX(int IsCx, DateTime CxBegDate, DateTime CxEndDate)
        {
            SSF_GetIntValues value = new SSF_GetIntValues();
            // The codes here differ from ProGroupBuyPage.Tuangou: 1 is running, 2 is not started,
            // and 3 is the rest; an IsCx other than 1 leaves INeedValue unset.
            if (IsCx == 1)
            {
                if ((CxBegDate.CompareTo(DateTime.Now) < 0) && (CxEndDate.CompareTo(DateTime.Now) > 0))
                {
                    value.INeedValue = 1;
                }
                else if ((CxBegDate.CompareTo(DateTime.Now) > 0) && (CxEndDate.CompareTo(DateTime.Now) > 0))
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
        /// <summary>
        /// 得到结束时间
        /// </summary>
        /// <param name="bd"></param>
        /// <param name="cycle"></param>
        /// <param name="ct"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetEndTime(DateTime bd, int cycle, int ct)
        {
            SSF_GetValue value = new SSF_GetValue();
            // Delegates to SSF_TimeToBuyManager.GetEndTime and returns its result as a string.
            value.INeedValue = SSF_TimeToBuyManager.GetEndTime(bd, cycle, ct).ToString();
            return value;
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetBegTime(int tid)
        {
            SSF_GetValue value = new SSF_GetValue();
            SSF_TimeToBuy ttb = SSF_TimeToBuyManager.GetSSF_TimeToBuyById(tid);
            if (ttb.IsRepeat == 1)//重复返回真
            {
                // A repeating entry reports the begin of its current cycle, or BegDate while the
                // first cycle has not ended; a CycleType other than 1, 2 or 3 leaves INeedValue
                // unset.
                DateTime dd = ttb.BegDate;
                if (ttb.CycleType == 1)//天
                {
                    dd = ttb.BegDate.AddDays(ttb.Cycle);
                    if (dd > DateTime.Now)
                    {
                        value.INeedValue = ttb.BegDate.ToString();
                    }
                    else
                    {
                        // The day branch steps from BegDate plus one cycle and compares whole
                        // days: cycle 2 with BegDate 5.5 days ago gives 3.5, then 1.5 days ago,
                        // where 1 whole day below 2 stops the loop.
                        while ((DateTime.Now - dd).Days >= ttb.Cycle)
                        {
                            dd = dd.AddDays(ttb.Cycle);
                        }
                        value.INeedValue = dd.ToString();
                    }
                }
                if (ttb.CycleType == 2)//小时
                {
                    dd = ttb.BegDate.AddHours(ttb.Cycle);
                    if (dd > DateTime.Now)
                    {
                        value.INeedValue = ttb.BegDate.ToString();
                    }
                    else
                    {
                        // Restarts from BegDate and steps by Cycle hours while a full cycle
                        // remains: cycle 3 with BegDate 10 hours ago steps to 7, 4, then 1 hour
                        // ago, which is returned.
                        dd = ttb.BegDate;
                        while ((DateTime.Now - dd).TotalHours >= ttb.Cycle)
                        {
                            dd = dd.AddHours(ttb.Cycle);
                        }
                        value.INeedValue = dd.ToString();
                    }
                    
                }
                if (ttb.CycleType == 3)//分钟
                {
                    dd = ttb.BegDate.AddMinutes(ttb.Cycle);
                    if (dd > DateTime.Now)
                    {
                        value.INeedValue = ttb.BegDate.ToString();
                    }
                    else
                    {
                        // The same stepping in minutes; each loop relies on a positive Cycle to
                        // advance.
                        dd = ttb.BegDate;
                        while ((DateTime.Now - dd).TotalMinutes >= ttb.Cycle)
                        {
                            dd = dd.AddMinutes(ttb.Cycle);
                        }
                        value.INeedValue = dd.ToString();
                    }
                    
                   
                }
            }
            else
            {
                // Non-repeating entries always report their stored BegDate.
                value.INeedValue = ttb.BegDate.ToString();
            }
            return value;
        }

        
    }
}
