/*
 * Static business layer for members. Most members pass straight through to SSF_MemberService. The
 * points methods combine several managers: they read an order's cart rows through
 * SSF_ShopCartManager and product points settings through SSF_ProductManager. They then write the
 * member's JF and an integral record through SSF_IntegralManager. Level filtering turns a level id
 * into three string parameters with GetMemParaCount, and the paging and list queries consume those
 * parameters. In each points method the member is read by user id before the cart loop, and that
 * earlier JF value is the base for the new total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DALTELIX.Models;
using DALTELIX.DAL;
using System.Collections; 
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    public static class SSF_MemberManager
    {
        #region SSF_Member

        public static SSF_Member AddSSF_Member(SSF_Member sSF_Member)
        {
            return SSF_MemberService.AddSSF_Member(sSF_Member);
        }

        public static void DeleteSSF_Member(SSF_Member sSF_Member)
        {
            SSF_MemberService.DeleteSSF_Member(sSF_Member);
        }

        public static int DeleteSSF_MemberById(int id)
        {
            return SSF_MemberService.DeleteSSF_MemberById(id);
        }

        public static bool ModifySSF_Member(SSF_Member sSF_Member)
        {
            return SSF_MemberService.ModifySSF_Member(sSF_Member);
        }

        public static bool ModifySSF_MemberJF(SSF_Member sSF_Member)
        {
            return SSF_MemberService.ModifySSF_MemberJF(sSF_Member);
        }

        public static IList<SSF_Member> GetAllSSF_Members()
        {
            return SSF_MemberService.GetAllSSF_Members();
        }

        /// <summary>
        /// Makes the same service call as GetAllSSF_Members and returns the same list.
        /// </summary>
        public static IList<SSF_Member> GetAllLANNETRA_Members()
        {
            return SSF_MemberService.GetAllSSF_Members();
        }

        public static SSF_Member GetSSF_MemberById(int id)
        {
            return SSF_MemberService.GetSSF_MemberById(id);
        }

        public static SSF_Member GetSSF_MemberByUserId(string userid)
        {
            return SSF_MemberService.GetSSF_MemberByUserId(userid);
        }
        public static PagedDataSource GetAllSSF_MembersList(int currentpage)
        {
            return SSF_MemberService.GetAllSSF_MembersList(currentpage);
        }

        public static SSF_Member GetSSF_MemberByIdEmail(string UserId, string Email)
        {
            return SSF_MemberService.GetSSF_MemberByIdEmail(UserId, Email);
        }

        public static SSF_Member GetSSF_MemberByIdPhone(string UserId)
        {
            return SSF_MemberService.GetSSF_MemberByIdPhone(UserId);
        }

        public static PagedDataSource GetMemberCountByNoPass(int currentpage)
        {
            return SSF_MemberService.GetMemberListByNoPass(currentpage);
        }

        public static PagedDataSource GetMemberCountByPass(int currentpage)
        {
            return SSF_MemberService.GetMemberListByPass(currentpage);
        }
        public static int GetMemberCountByTodayReg()
        {
            return SSF_MemberService.GetMemberListByToday();
        }

        /// <summary>
        /// 增加会员积分
        /// </summary>
        /// <param name="formid"></param>
        /// <param name="userid"></param>
        public static void SetMemberJF(string formid, string userid)
        {
            string prices = string.Empty;
            SSF_OrderForm order = new SSF_OrderForm();
            order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);//获取订单

            List<SSF_ShopCart> prolist = SSF_ShopCartManager.GetAllSSF_ShopCarts(formid).ToList();
            long jfs = 0;//计算需要增加的积分
            // This snapshot is taken before the cart rows are modified. The new total at the end
            // is computed from this JF value, not from the record re-read after the loop.
            SSF_Member memberOld = GetSSF_MemberByUserId(userid);
            for (int i = 0; i < prolist.Count; i++)
            {
                SSF_Product proobj = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(prolist[i].ProNumber);
                // Products that are missing, or whose JFOK is not 1, add no points.
                if (proobj != null && proobj.JFOK == 1)
                {
                    // For example, product A with JFNum 10 and quantity 2, plus product B with
                    // JFNum 5 and quantity 1, give jfs = 25.
                    jfs += (proobj.JFNum * prolist[i].ProCount);
                    prolist[i].JF = prolist[i].JF - (int)jfs;
                    SSF_ShopCartManager.ModifySSF_ShopCart(prolist[i]);//还原订单里面的购物车中的商品积分            
                }
            }

            SSF_Member memberNew = GetSSF_MemberByUserId(userid);
            // Points are written and logged only when the re-read member exists and has a non-zero
            // Id. Otherwise nothing is written.
            if (memberNew != null && memberNew.Id != 0)
            {
                memberNew.JF = memberOld.JF + jfs;
                ModifySSF_MemberJF(memberNew);
                // The log entry uses type 2 with a positive amount. Convert.ToInt32 throws
                // OverflowException if jfs exceeds the int range.
                SSF_IntegralManager.AddIntegral(userid, Convert.ToInt32(jfs), 2, "购买商品赠送积分");
            }
        }


        /// <summary>
        /// 对应订单交易成功给用户增加相应比例的积分
        /// </summary>
        /// <param name="formid"></param>
        private static void SetNum(string formid)
        {
            SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);
            if (orderform != null)
            {
                SSF_Member mem = GetSSF_MemberByUserId(orderform.UserId);
                if (mem != null)
                {
                    if (SSF_SetManager.GetSSF_SetById(1) != null)
                    {
                        if (SSF_SetManager.GetSSF_SetById(1).IsOrderStocks == 1)
                        {
                            // Proportion is a percentage of the order price. Convert.ToInt64 on a
                            // decimal rounds to the nearest integer, with ties going to even. For
                            // example, 199.50 × 10 / 100 = 19.95, which becomes 20.
                            decimal price = orderform.Price * SSF_SetManager.GetSSF_SetById(1).Proportion / 100;
                            mem.JF += Convert.ToInt64(price);
                        }
                    }
                    // The member is saved even when the setting is missing or IsOrderStocks is not
                    // 1. In that case JF is saved unchanged.
                    ModifySSF_Member(mem);
                }
            }

        }

        /// <summary>
        /// 取消订单还原积分
        /// </summary>
        /// <param name="formid"></param>
        /// <param name="userid"></param>
        public static void SetMemJF(string formid, string userid)
        {
            string prices = string.Empty;
            SSF_OrderForm order = new SSF_OrderForm();
            order = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);//获取订单

            List<SSF_ShopCart> prolist = SSF_ShopCartManager.GetAllSSF_ShopCarts(formid).ToList();
            long jfs = 0;//计算需要增加的积分
            SSF_Member memberOld = GetSSF_MemberByUserId(userid);
            for (int i = 0; i < prolist.Count; i++)
            {
                SSF_Product proobj = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductByNumber(prolist[i].ProNumber);
                if (proobj != null && proobj.JFOK == 1)
                {
                    // The points are computed the same way as in SetMemberJF, so a cancellation
                    // removes what a purchase added for the same cart rows.
                    jfs += (proobj.JFNum * prolist[i].ProCount);
                    prolist[i].JF = prolist[i].JF - (int)jfs;
                    SSF_ShopCartManager.ModifySSF_ShopCart(prolist[i]);//还原订单里面的购物车中的商品积分            
                }
            }

            SSF_Member memberNew = GetSSF_MemberByUserId(userid);
            // This reverses SetMemberJF. The total is subtracted from the pre-loop JF, and the log
            // entry uses type 1 with a negative amount.
            memberNew.JF = memberOld.JF - jfs;
            ModifySSF_MemberJF(memberNew);
            SSF_IntegralManager.AddIntegral(userid, -Convert.ToInt32(jfs), 1, "取消订单还原积分");
        }

        private static void SetJF(string formid)
        {
            SSF_OrderForm orderform = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);
            if (orderform != null)
            {
                SSF_Member mem = GetSSF_MemberByUserId(orderform.UserId);

                if (mem != null)
                {
                    if (SSF_SetManager.GetSSF_SetById(1) != null)
                    {
                        if (SSF_SetManager.GetSSF_SetById(1).IsOrderStocks == 1)
                        {
                            // The same formula as SetNum, but in double and subtracted.
                            // Convert.ToInt64 on a double rounds ties to even, so 250 × 3 / 100 =
                            // 7.5 becomes 8.
                            double propor = Convert.ToDouble(SSF_SetManager.GetSSF_SetById(1).Proportion);
                            double order = Convert.ToDouble(orderform.Price);
                            double jjn = (order * propor / 100);
                            mem.JF = mem.JF - Convert.ToInt64(jjn);
                        }
                    }
                    ModifySSF_Member(mem);
                }

            }

        }
        //获取未审核会员数
        public static int GetNoPassCount()
        {
            // The count is taken from the full list that the service returns, after it has been
            // loaded.
            return SSF_MemberService.GetNoPass().Count;
        }


        /// <summary>
        /// 会员管理页中--显示所有会员列表
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_MembersList(string dj, int currentpage)
        {
            return SSF_MemberService.GetAllSSF_MembersList(dj, currentpage);


        }

        public static SSF_Member GetSSF_MemberByEmail(string Email)
        {
            return SSF_MemberService.GetSSF_MemberByEmail(Email);
        }

        /// <summary>
        /// 获取所有拥有手机号码的会员
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Member> GetAllSSF_MembersHavePhone(string condition)
        {
            return SSF_MemberService.GetAllSSF_MembersHavePhone(condition);
        }

        public static PagedDataSource GetMemberCountPrice(int currentpage, string desc, string bt, string et)
        {
            return SSF_MemberService.GetMemberCountPrice(currentpage, desc, bt, et);
        }

        public static int GetMemberCount()
        {
            return SSF_MemberService.GetMemberCount();
        }

        public static PagedDataSource GetmemberArea(int currentpage, string desc)
        {
            return SSF_MemberService.GetmemberArea(currentpage, desc);
        }


        #endregion


        #region 会员相关

        /// <summary>
        /// 获取所有拥有邮箱的会员
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Member> GetAllSSF_MembersHaveEmail(string condition)
        {
            return SSF_MemberService.GetAllSSF_MembersHaveEmail(condition);
        }

        /// <summary>
        /// 判断Url的可用性  true,可以  false.不可以
        /// </summary>
        /// <param name="fUrl"></param>
        /// <returns></returns>
        public static bool GetFUrlByUrl(string fUrl)
        {
            // Returns true when the service reports a count of 0 for this URL, meaning no existing
            // record uses it.
            if (SSF_MemberService.GetFUrlByUrl(fUrl) == 0)
            {
                return true;

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据网址查询会员
        /// </summary>
        /// <param name="fUrl"></param>
        /// <returns></returns>
        public static SSF_Member GetMemberByFurl(string fUrl)
        {
            return SSF_MemberService.GetMemberByFurl(fUrl);
        }

        /// <summary>
        /// 返回当前登录会员的等级
        /// </summary>
        /// <param name="userid"></param>
        public static SSF_MemberDJ GetMemberDJByUserId(string userid)
        {
            SSF_Member mem = GetSSF_MemberByUserId(userid);
            if (mem != null)
            {
                // The level is not stored on the member. It is derived from the member's current
                // JF each time, so any change to JF can change the level.
                return SSF_MemberDJManager.GetDJByJF(mem.JF);
            }
            else
                return null;
        }


        #endregion


        /// <summary>
        /// The level handling here is the same as in GetMemParaCount but written inline. If the
        /// rules change, both copies must change together.
        /// </summary>
        public static IList<SSF_Member> GetMembersBy(string userId, int currentpage, string bt, string et, string email, string dj)
        {
            string djjf = "";
            string gjjf = "";
            string istsdk = "";
            if (dj != "" && dj != "-1")
            {
                // Convert.ToInt32 throws FormatException if dj is not numeric. Only "" and "-1"
                // skip the lookup.
                SSF_MemberDJ memdj = SSF_MemberDJManager.GetSSF_MemberDJById(Convert.ToInt32(dj));
                if (memdj.IsTS != 1)
                {
                    djjf = memdj.DJJF.ToString();
                    List<SSF_MemberDJ> gdidlist = SSF_MemberDJService.GetSSF_MemberLastDJByJFs(Convert.ToInt64(djjf)) as List<SSF_MemberDJ>;
                    if (gdidlist.Count > 0)
                    {
                        // The upper bound comes from the last entry that GetSSF_MemberLastDJByJFs
                        // returns. If that list is empty, gjjf stays "".
                        gjjf = gdidlist[gdidlist.Count - 1].DJJF.ToString();
                    }

                    istsdk = "0";
                }
                else
                {
                    istsdk = dj;
                }
            }

            return SSF_MemberService.GetMembersBy(userId, currentpage, bt, et, email, istsdk, djjf, gjjf);


        }

        /// <summary>
        /// GetMemParaCount always returns exactly two commas, so Split yields three elements even
        /// when the values are empty. For example, "7,," splits into "7", "", "".
        /// </summary>
        public static int GetPageCount(string userId, string bt, string et, string email, string dj)
        {
            //获取会员等级条件
            string conparm = GetMemParaCount(dj);


            return SSF_MemberService.GetPageCount(userId, bt, et, email, conparm.Split(',')[0], conparm.Split(',')[1], conparm.Split(',')[2]);
        }


        /// <summary>
        /// 根据会员等级返回sql语句参数所要的值
        /// 用check值，判断是否会员是通用会员等级
        /// </summary>
        /// <param name="dj"></param>
        /// <returns></returns>
        public static string GetMemParaCount(string dj)
        {
            string djjf = "";
            string gjjf = "";
            string istsdk = "";
            if (dj != "" && dj != "-1")
            {

                SSF_MemberDJ memdj = SSF_MemberDJManager.GetSSF_MemberDJById(Convert.ToInt32(dj));

                if (memdj.IsTS != 1)
                {
                    djjf = memdj.DJJF.ToString();
                    List<SSF_MemberDJ> gdidlist = SSF_MemberDJService.GetSSF_MemberLastDJByJFs(Convert.ToInt64(djjf)) as List<SSF_MemberDJ>;
                    if (gdidlist.Count > 0)
                    {
                        gjjf = gdidlist[gdidlist.Count - 1].DJJF.ToString();
                    }

                    istsdk = "0";
                }
                else
                {
                    istsdk = dj;
                }
            }

            return istsdk + "," + djjf + "," + gjjf;
        }


        /// <summary>
        /// 根据会员等级返回会员列表
        /// </summary>
        /// <param name="dj"></param>
        /// <returns></returns>
        public static IList<SSF_Member> GetMemberListByDj(string dj)
        {

            //获取会员等级条件
            string conparm = GetMemParaCount(dj);
            // The three parts are passed in the same order as in GetPageCount: special level id,
            // lower JF bound, upper JF bound.
            return SSF_MemberService.GetMemberListByDj(conparm.Split(',')[0], conparm.Split(',')[1], conparm.Split(',')[2]);
        }
    }
}
