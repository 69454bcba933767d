/*
 * Fills the template context for the points-exchange gift page with the name of navigation bar 7
 * under NavigateName and every gift under giftList.
 */
using System.Linq;
using NVelocity;
using NVelocity.Context;
using NVelocity.Runtime;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.DAL;
using System.Web;
using NVelocity.App;

namespace DALTELIX.TemplateCommon
{
    //积分兑换
    static class IntegralToGiftPage
    {
        /// <summary>
        /// 得到积分兑换礼品
        /// </summary>
        /// <returns></returns>
        public static VelocityContext getRightGiftProduct(VelocityContext vcp)
        {

            vcp.Put("NavigateName", SSF_NavigateBarManager.GetSSF_NavigateBarById(7).NavigateName);
            vcp.Put("giftList", SSF_GiftManager.GetAllSSF_Gifts().ToList());
            return vcp;
        }
    }
}
