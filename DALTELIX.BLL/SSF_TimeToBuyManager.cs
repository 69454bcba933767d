/*
 * Forwards flash-sale (SSF_TimeToBuy) records to SSF_TimeToBuyService and adds the logic that
 * picks the records active right now. GetSecKillProListByDate loads every record and keeps those
 * flagged to repeat daily. It keeps the rest only while the current time lies between BegDate and
 * the end time that GetEndTime derives from Cycle and CycleType.
 */
using System;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    ///SSF_TimeToBuyManager 的摘要说明
    /// </summary>
    public static class SSF_TimeToBuyManager
    {

        /// <summary>
        /// 添加新的SSF_TimeToBuy
        /// </summary>
        public static SSF_TimeToBuy AddSSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy)
        {
            return SSF_TimeToBuyService.AddSSF_TimeToBuy(sSF_TimeToBuy);
        }

        /// <summary>
        /// 删除一个SSF_TimeToBuy
        /// </summary>
        public static void DeleteSSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy)
        {
            SSF_TimeToBuyService.DeleteSSF_TimeToBuy(sSF_TimeToBuy);
        }
        public static void DeleteSSF_TimeToBuyById(int id)
        {
            SSF_TimeToBuyService.DeleteSSF_TimeToBuyById(id);
        }
        /// <summary>
        /// 更新一个SSF_TimeToBuy
        /// </summary>
        public static int ModifySSF_TimeToBuy(SSF_TimeToBuy sSF_TimeToBuy)
        {
            return SSF_TimeToBuyService.ModifySSF_TimeToBuy(sSF_TimeToBuy);
        }

        public static IList<SSF_TimeToBuy> GetAllSSF_TimeToBuys()
        {
            return SSF_TimeToBuyService.GetAllSSF_TimeToBuys();
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_TimeToBuy GetSSF_TimeToBuyById(int id)
        {
            return SSF_TimeToBuyService.GetSSF_TimeToBuyById(id);
        }

        public static IList<SSF_TimeToBuy> GetAllSSF_TimeToBuyByPage(int currentpage)
        {
            return SSF_TimeToBuyService.GetAllSSF_TimeToBuyByPage( currentpage);
        }
        public static int GetPageCount()
        {
            return SSF_TimeToBuyService.GetPageCount();
        }

        /// <summary>
        /// 根据商品Id获取
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static int GetSSF_TimeToBuyByProId(int proid)
        {
            // Returns an int for the product, unlike GetSSF_TimeToBuyByPId, which returns the
            // whole record.
            return SSF_TimeToBuyService.GetSSF_TimeToBuyByProId(proid);
        }
        /// <summary>
        /// 获取秒杀产品集合
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_TimeToBuy> GetSecKillProListByDate()
        {
            // Returns null, not an empty list, when there are no records at all; with records but
            // no match, it returns an empty list.
            List<SSF_TimeToBuy> li = null;
            // The service result is cast with as, so it must be a List<SSF_TimeToBuy>; any other
            // IList type gives null, and the Count check then throws.
            List<SSF_TimeToBuy> list = GetAllSSF_TimeToBuys() as List<SSF_TimeToBuy>;
            if (list.Count > 0)
            {
                li = new List<SSF_TimeToBuy>();
                foreach (SSF_TimeToBuy tb in list)
                {
                    // IsRepeat 1 means the record repeats daily, so it is kept without looking at
                    // its dates.
                    if (tb.IsRepeat==1)
                    {
                        li.Add(tb);//每天都重复
                    }
                    else
                    {
                        //只是一定时间段
                        if (tb.BegDate<DateTime.Now && GetEndTime(tb.BegDate, tb.Cycle, tb.CycleType)>DateTime.Now)
                        {
                            // Both bounds are strict: a record starting at 10:00 with Cycle 2 and
                            // CycleType 2 ends at 12:00 and is kept only between those two times.
                            li.Add(tb);
                        }
                    }
                }
            }
            return li;
        }

        public static DateTime GetEndTime(DateTime begdate, int cycle, int cycleType)
        {
            DateTime enddate = DateTime.Now;
            // CycleType 1 adds days, 2 adds hours and any other value adds minutes, so BegDate
            // 10:00 with Cycle 30 and CycleType 3 ends at 10:30.
            if (cycleType == 1)//天
            {
                enddate = begdate.AddDays(cycle);
            }
            else if (cycleType == 2)//小时
            {
                enddate = begdate.AddHours(cycle);
            }
            else//分
            {
                enddate = begdate.AddMinutes(cycle);
            }
            return enddate;
        }

        /// <summary>
        /// 根据商品Id查询
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static SSF_TimeToBuy GetSSF_TimeToBuyByPId(int proid)
        {
            return SSF_TimeToBuyService.GetSSF_TimeToBuyByPId(proid);
        }
    }
}
