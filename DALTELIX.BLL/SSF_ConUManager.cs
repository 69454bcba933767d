/*
 * Online customer-service contacts from SSF_ConUService: all of them, those of one contact type,
 * or those of one type that are also marked to show on product pages.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 在线客服联系方式业务逻辑，调用SSF_ConUService
    /// </summary>
    public static class SSF_ConUManager
    {
        public static IList<SSF_ConU> GetAllSSF_ConUs()
        {
            return SSF_ConUService.GetAllSSF_ConUs();
        }

        /// <summary>
        /// 某类型(电话、QQ、旺旺、MSN ...)的联系方式
        /// </summary>
        public static IList<SSF_ConU> GetAllSSF_ConUsByType(int lxtype)
        {
            // lxtype selects the contact type, and this layer adds no filter of its own.
            return SSF_ConUService.GetAllSSF_ConUsByType(lxtype);
        }

        /// <summary>
        /// 某类型中在商品页显示(ShowProZz=1)的联系方式
        /// </summary>
        public static IList<SSF_ConU> GetAllSSF_ConUsByTypePZ(int lxtype)
        {
            return SSF_ConUService.GetAllSSF_ConUsByTypePZ(lxtype);
        }
    }
}
