/*
 * Static facade over SSF_IntegralService for points records. The CRUD and per-user paging methods
 * forward unchanged to the service. AddIntegral is the one composing method: it builds a new
 * record from its four arguments, inserts it through AddSSF_Integral, and reports success as 1 or
 * failure as 0.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;
using System.Collections;
using System.Drawing.Imaging;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 积分的记录
    /// </summary>
    public static class SSF_IntegralManager
    {
        /// <summary>
        /// 新增积分记录
        /// </summary>
        public static SSF_Integral AddSSF_Integral(SSF_Integral sSF_Integral)
        {
            return SSF_IntegralService.AddSSF_Integral(sSF_Integral);
        }

        /// <summary>
        /// 删除积分记录
        /// </summary>
        public static void DeleteSSF_Integral(SSF_Integral sSF_Integral)
        {
            SSF_IntegralService.DeleteSSF_Integral(sSF_Integral);
        }

        /// <summary>
        /// 定义删除的方法
        /// </summary>
        public static void DeleteSSF_IntegralById(int id)
        {
            SSF_IntegralService.DeleteSSF_IntegralById(id);
        }

        /// <summary>
        /// 修改的方法
        /// </summary>
        /// <param name="sSF_Integral">方法的参数</param>
        public static void ModifySSF_Integral(SSF_Integral sSF_Integral)
        {
            SSF_IntegralService.ModifySSF_Integral(sSF_Integral);
        }

        /// <summary>
        /// 查询全部积分记录
        /// </summary>
        public static IList<SSF_Integral> GetAllSSF_Integrals()
        {
            return SSF_IntegralService.GetAllSSF_Integrals();
        }

        /// <summary>
        /// 通过ID查询积分记录
        /// </summary>
        public static SSF_Integral GetSSF_IntegralById(int id)
        {
            return SSF_IntegralService.GetSSF_IntegralById(id);
        }

        /// <summary>
        /// 按页查询会员的积分记录
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Integral> GetIntegralList(int page, string userid)
        {
            // Paging and filtering by user are both done in the service, so page numbering follows
            // the service's convention.
            return SSF_IntegralService.GetIntegralList(page, userid);
        }

        public static int GetPageCount(string userId)
        {
            // Counts pages for one user's records only, so pass the same userId as to
            // GetIntegralList.
            return SSF_IntegralService.GetPageCount(userId);
        }

        /// <summary>
        /// 积分统一管理方法
        /// </summary>
        /// <param name="userid">userId</param>
        /// <param name="inte">积分</param>
        /// <param name="type">积分方式</param>
        /// <param name="remark">备注</param>
        /// <returns>返回积分情况</returns>
        public static int AddIntegral(string userid, int inte, int type, string remark)
        {
            // Only UserId, Integral, IsType and Remark are filled; every other property keeps its
            // default value when the record is passed to the insert.
            SSF_Integral ss = new SSF_Integral();
            ss.UserId = userid;
            // inte is stored exactly as given, so a negative value is recorded just like a
            // positive one.
            ss.Integral = inte;
            ss.IsType = type;
            ss.Remark = remark;
            SSF_Integral ssf = SSF_IntegralManager.AddSSF_Integral(ss);
            // A null return or an Id of 0 counts as failure: a record returned with Id 42 gives 1,
            // while null gives 0 without further detail.
            if (ssf != null && ssf.Id != 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

}
