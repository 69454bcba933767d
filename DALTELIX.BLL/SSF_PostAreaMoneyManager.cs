/*
 * Per-area shipping fees of a freight template, handled through SSF_PostAreaMoneyService. The
 * methods add, modify, fetch by Id and list by template. They delete all fees for a template, or
 * only those whose Ids are not in a given list.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 运费模板地区运费业务类,调用SSF_PostAreaMoneyService
    /// </summary>
    public static class SSF_PostAreaMoneyManager
    {
        #region SSF_PostAreaMoney

        public static SSF_PostAreaMoney AddSSF_PostAreaMoney(SSF_PostAreaMoney sSF_PostAreaMoney)
        {
            return SSF_PostAreaMoneyService.AddSSF_PostAreaMoney(sSF_PostAreaMoney);
        }

        public static void ModifySSF_PostAreaMoney(SSF_PostAreaMoney sSF_PostAreaMoney)
        {
            SSF_PostAreaMoneyService.ModifySSF_PostAreaMoney(sSF_PostAreaMoney);
        }

        public static SSF_PostAreaMoney GetSSF_PostAreaMoneyById(int id)
        {
            return SSF_PostAreaMoneyService.GetSSF_PostAreaMoneyById(id);
        }

        /// <summary>
        /// 根据运费模板Id获取地区运费列表
        /// </summary>
        public static IList<SSF_PostAreaMoney> GetPostAreaMoneyListByPostId(int postId)
        {
            return SSF_PostAreaMoneyService.GetPostAreaMoneyListByPostId(postId);
        }

        /// <summary>
        /// 删除运费模板的全部地区运费
        /// </summary>
        public static void DeleteSSF_PostAreaMoneyByPId(int id)
        {
            // id is the freight template Id, so every area fee of that template is removed.
            SSF_PostAreaMoneyService.DeleteSSF_PostAreaMoneyByPId(id);
        }

        /// <summary>
        /// 删除运费模板中Id不在scop(逗号分隔)里的地区运费及其地区
        /// </summary>
        public static void DeleteSSF_PostAreaMoneyByPIdAndNotIn(int id, string scop)
        {
            // scop is passed on as is, for example "4,7,9". Rows of template id whose Ids are in
            // it are kept, and all the others are removed.
            SSF_PostAreaMoneyService.DeleteSSF_PostAreaMoneyByPIdAndNotIn(id, scop);
        }

        #endregion
    }
}
