/*
 * Coupon-card business layer that adds, modifies and finds cards by Id, card number or coupon,
 * pages through a coupon's cards, and makes random card numbers and passwords. Paging pairs
 * GetAllSSF_CouponListsByPage with GetPageCount for the same cid. RandCode is the only part with
 * its own state, a shared Random.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 优惠卡(SSF_CouponList)业务类,调用SSF_CouponListService
    /// </summary>
    public static class SSF_CouponListManager
    {
        #region SSF_CouponList

        public static SSF_CouponList AddSSF_CouponList(SSF_CouponList sSF_CouponList)
        {
            return SSF_CouponListService.AddSSF_CouponList(sSF_CouponList);
        }

        public static void ModifySSF_CouponList(SSF_CouponList sSF_CouponList)
        {
            SSF_CouponListService.ModifySSF_CouponList(sSF_CouponList);
        }

        public static SSF_CouponList GetSSF_CouponListById(int id)
        {
            return SSF_CouponListService.GetSSF_CouponListById(id);
        }

        /// <summary>
        /// 按卡号查询优惠卡
        /// </summary>
        public static SSF_CouponList GetSSF_CouponListByByAccount(string account)
        {
            return SSF_CouponListService.GetSSF_CouponListByByAccount(account);
        }

        /// <summary>
        /// 按CouponId查询
        /// </summary>
        public static IList<SSF_CouponList> GetCouponListByCouId(int couid)
        {
            return SSF_CouponListService.GetCouponListByCouId(couid);
        }

        /// <summary>
        /// 该优惠券下一张还没有发给会员的优惠卡的Id,没有时为0
        /// </summary>
        public static int GetOneCouponListItemByCouId(int couid)
        {
            // Id 0 is the "none left" value, so check for it before passing the result to
            // GetSSF_CouponListById.
            return SSF_CouponListService.GetOneCouponListItemByCouId(couid);
        }

        public static IList<SSF_CouponList> GetAllSSF_CouponListsByPage(int currentpage, int cid)
        {
            return SSF_CouponListService.GetAllSSF_CouponListsByPage(currentpage, cid);
        }

        /// <summary>
        /// 优惠卡分页数
        /// </summary>
        public static int GetPageCount(int cid)
        {
            return SSF_CouponListService.GetPageCount(cid);
        }

        /// <summary>
        /// One Random is shared by all calls, so cards made in quick succession do not reuse the
        /// same time-based seed and repeat each other's codes.
        /// </summary>
        private static readonly Random random = new Random();

        /// <summary>
        /// 生成指定长度的随机卡号/密码(大写字母和数字)
        /// </summary>
        public static string RandCode(int length)
        {
            // There are 36 symbols, so each position has 36 possibilities, and 8 characters give
            // 36^8, about 2.8 trillion codes.
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            StringBuilder code = new StringBuilder(length);
            // Random is not thread-safe, and this static instance is shared by every thread that
            // calls RandCode, so each code is drawn under the lock.
            lock (random)
            {
                for (int i = 0; i < length; i++)
                {
                    // Next(36) returns 0..35, and each of these is a valid index. A length of 0
                    // gives an empty string, and a negative length throws from the StringBuilder
                    // constructor.
                    code.Append(chars[random.Next(chars.Length)]);
                }
            }
            return code.ToString();
        }

        #endregion
    }
}
