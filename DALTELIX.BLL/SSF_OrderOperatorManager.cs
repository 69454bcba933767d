/*
 * A static business-layer facade for order operator records. Each method passes its arguments
 * unchanged to the SSF_OrderOperatorService method of the same name and returns that result, with
 * no validation or state at this layer. The delete and modify calls return nothing, so callers get
 * no success flag from here and must rely on the service to report failures.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;
namespace DALTELIX.BLL
{
    public static class SSF_OrderOperatorManager
    {
        /// <summary>
        /// 添加订单操作员
        /// </summary>
        /// <param name="sSF_OrderOperator"></param>
        /// <returns></returns>
        public static SSF_OrderOperator AddSSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator)
        {
            // Returns the object the service hands back after the insert, without checking it.
            return SSF_OrderOperatorService.AddSSF_OrderOperator(sSF_OrderOperator);
        }
        /// <summary>
        /// 删除订单操作员
        /// </summary>
        /// <param name="sSF_OrderOperator"></param>
        public static void DeleteSSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator)
        {
            SSF_OrderOperatorService.DeleteSSF_OrderOperator(sSF_OrderOperator);
        }

        /// <summary>
        /// 根据id删除订单操作员
        /// </summary>
        public static void DeleteSSF_OrderOperatorById(int id)
        {
            // Removes by int id; removing by object goes through DeleteSSF_OrderOperator instead.
            SSF_OrderOperatorService.DeleteSSF_OrderOperatorById(id);
        }
        /// <summary>
        /// 编辑订单操作员
        /// </summary>
        /// <param name="sSF_OrderOperator"></param>
        public static void ModifySSF_OrderOperator(SSF_OrderOperator sSF_OrderOperator)
        {
            SSF_OrderOperatorService.ModifySSF_OrderOperator(sSF_OrderOperator);
        }

        /// <summary>
        /// 通过查询条件获取订单操作员记录集
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_OrderOperator> GetAllSSF_OrderOperators(string od)
        {
            // The od string goes to the service unchanged, and the service decides how it filters
            // the records.
            return SSF_OrderOperatorService.GetAllSSF_OrderOperators(od);
        }
        /// <summary>
        /// 根据ID获取订单操作员信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static SSF_OrderOperator GetSSF_OrderOperatorById(int id)
        {
            // Returns the service's result directly, so whether a missing id gives null is up to
            // the service.
            return SSF_OrderOperatorService.GetSSF_OrderOperatorById(id);
        }
    }
}
