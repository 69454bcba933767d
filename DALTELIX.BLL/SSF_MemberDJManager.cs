/*
 * Static facade over SSF_MemberDJService for member levels. Most methods forward to the service,
 * including several that return ready-made PagedDataSource objects built there. Two methods add
 * logic on top. GetDJByJF takes the first entry of the level list matched to a points total.
 * GetSSF_MemberLastDJById scans all levels to find the one ranked after a given level by
 * DJOrderId.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Holds no fields, so each call is independent and goes through SSF_MemberDJService.
    /// </summary>
    public static class SSF_MemberDJManager
    {
        /// <summary>
        /// 定义等级方法新增，修改，删除，查询
        /// </summary>
        public static SSF_MemberDJ AddSSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            return SSF_MemberDJService.AddSSF_MemberDJ(sSF_MemberDJ);
        }

        /// <summary>
        /// 定义删除的方法
        /// </summary>
        public static void DeleteSSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            SSF_MemberDJService.DeleteSSF_MemberDJ(sSF_MemberDJ);
        }

        /// <summary>
        /// 通过ID删除
        /// </summary>
        public static void DeleteSSF_MemberDJById(int id)
        {
            SSF_MemberDJService.DeleteSSF_MemberDJById(id);
        }

        /// <summary>
        /// 修改会员等级
        /// </summary>
        public static bool ModifySSF_MemberDJ(SSF_MemberDJ sSF_MemberDJ)
        {
            return SSF_MemberDJService.ModifySSF_MemberDJ(sSF_MemberDJ);
        }

        /// <summary>
        /// 定义查询非分页的方法
        /// </summary>
        public static IList<SSF_MemberDJ> GetAllSSF_MemberDJs()
        {
            return SSF_MemberDJService.GetAllSSF_MemberDJs();
        }

        /// <summary>
        /// 通过ID查询详细信息
        /// </summary>
        public static SSF_MemberDJ GetSSF_MemberDJById(int id)
        {
            return SSF_MemberDJService.GetSSF_MemberDJById(id);
        }

        public static SSF_MemberDJ GetLANNETRA_MemberDJById(int id)
        {
            // Same lookup as GetSSF_MemberDJById, under a second name.
            return SSF_MemberDJService.GetSSF_MemberDJById(id);
        }

        /// <summary>
        /// 查询列表页
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_MemberDJsList()
        {
            return SSF_MemberDJService.GetAllSSF_MemberDJsList();
        }

        /// <summary>
        /// 查询新会员页
        /// </summary>
        /// <returns></returns>
        public static PagedDataSource GetAllSSF_MemberDJNew()
        {
            return SSF_MemberDJService.GetAllSSF_MemberDJNew();
        }

        /// <summary>
        /// 查询首页的会员等级
        /// </summary>
        public static PagedDataSource GetSSF_MemberDJs()
        {
            return SSF_MemberDJService.GetSSF_MemberDJs();
        }
        public static PagedDataSource GetSSF_MemberDJss()
        {
            return SSF_MemberDJService.GetSSF_MemberDJss();
        }

        /// <summary>
        /// 通过当前积分查询该会员等级当前等级
        /// </summary>
        public static IList<SSF_MemberDJ> GetMemberDJ(long jf)
        {
            // Named GetMemberDJ here but calls GetSSF_MemberDJByJF; GetDJByJF builds on this list.
            return SSF_MemberDJService.GetSSF_MemberDJByJF(jf);
        }

        /// <summary>
        /// 通过当前积分查询该会员等级下一等级
        /// </summary>
        public static IList<SSF_MemberDJ> GetMemberLastDJ(long jf)
        {
            return SSF_MemberDJService.GetSSF_MemberLastDJByJF(jf);
        }

        /// <summary>
        /// 通过积分查询该会员所属等级
        /// </summary>
        public static SSF_MemberDJ GetDJByJF(long jf)
        {
            // The as cast needs the service to return a List<SSF_MemberDJ>. The first entry is
            // taken as the level, and an empty list gives null.
            List<SSF_MemberDJ> m = GetMemberDJ(jf) as List<SSF_MemberDJ>;
            if (m.Count > 0)
            {
                return m[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 通过积分查询该会员下一等级
        /// </summary>
        public static SSF_MemberDJ GetLastDJByJF(long jf)
        {
            // Unlike GetDJByJF, the single next level comes straight from the service rather than
            // from the first entry of GetMemberLastDJ's list.
            return SSF_MemberDJService.GetLastDJByJF(jf);
        }

        /// <summary>
        /// 显示会员下一个等级
        /// </summary>
        public static SSF_MemberDJ GetSSF_MemberLastDJById(int id)
        {
            SSF_MemberDJ s = new SSF_MemberDJ();
            // If there are no levels, the loop never runs and a new, empty SSF_MemberDJ is
            // returned.
            IList<SSF_MemberDJ> m = GetAllSSF_MemberDJs();
            SSF_MemberDJ smd = SSF_MemberDJService.GetSSF_MemberDJById(id);
            // Picks the first level in list order with a larger DJOrderId, so it is the next level
            // only when the list is ascending by DJOrderId. With orders 1, 2, 3, starting from 2
            // it returns 3. Starting from 3, nothing is larger, and the else branch leaves the
            // last item, level 3 itself.
            for (int i = 0; i < m.Count; i++)
            {
                if (smd.DJOrderId < m[i].DJOrderId)
                {
                    s = m[i];
                    break;
                }
                else
                {
                    s = m[m.Count - 1];//如果是最高等级，就显示列表中最后一个等级
                }
            }
            return s;
        }

        public static SSF_MemberDJ GetSSF_MemberDJOne()
        {
            return SSF_MemberDJService.GetSSF_MemberDJOne();
        }

        public static IList<SSF_MemberDJ> GetMemberDJList()
        {
            return SSF_MemberDJService.GetMemberDJList();
        }
    }

}
