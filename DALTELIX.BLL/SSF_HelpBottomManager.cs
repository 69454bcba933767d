/*
 * Forwards help-bottom record operations to SSF_HelpBottomService and adds two pieces of logic.
 * Deleting by Id first runs an order step over the rows that share the deleted row's OrderId.
 * GetMaxOrderId turns the stored maximum into the next order value to use.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    public static class SSF_HelpBottomManager
    {
        public static SSF_HelpBottom AddSSF_HelpBottom(SSF_HelpBottom sSF_Help)
        {
            return SSF_HelpBottomService.AddSSF_HelpBottom(sSF_Help);
        }

        public static void DeleteSSF_HelpBottom(SSF_HelpBottom sSF_Help)
        {
            SSF_HelpBottomService.DeleteSSF_HelpBottom(sSF_Help);
        }

        public static void DeleteSSF_HelpBottomById(int id)
        {
            // Must run before the delete, because it loads the row by Id to read its OrderId.
            UpdateHelpOrderId(id);
            SSF_HelpBottomService.DeleteSSF_HelpBottomById(id);
        }

        /// <summary>
        /// 上移下移时修改当前排序值
        /// </summary>
        /// <param name="id">要修改的Id</param>
        private static void UpdateHelpOrderId(int id)
        {
            SSF_HelpBottom help = GetSSF_HelpBottomById(id);
            List<SSF_HelpBottom> Helps = SSF_HelpBottomService.GetHelpByOrderId(help.OrderId) as List<SSF_HelpBottom>;
            foreach (SSF_HelpBottom t in Helps)
            {
                SSF_HelpBottomService.UpdateHelpById(t.Id);
            }
        }

        public static int ModifySSF_HelpBottom(SSF_HelpBottom sSF_Help)
        {
            return SSF_HelpBottomService.ModifySSF_HelpBottom(sSF_Help);
        }

        public static IList<SSF_HelpBottom> GetAllSSF_HelpBottoms()
        {
            return SSF_HelpBottomService.GetAllSSF_HelpBottoms();
        }

        public static SSF_HelpBottom GetSSF_HelpBottomById(int id)
        {
            return SSF_HelpBottomService.GetSSF_HelpBottomById(id);
        }
        /// <summary>
        /// 返回分页数据
        /// </summary>
        /// <returns></returns>
        public static System.Web.UI.WebControls.PagedDataSource GetAllSSF_HelpBottomList(int currentpage)
        {
            return SSF_HelpBottomService.GetAllSSF_HelpBottomList(currentpage);
        }

        /// <summary>
        /// 返回顺序号
        /// </summary>
        /// <returns></returns>
        public static int GetMaxOrderId()
        {
            int result = SSF_HelpBottomService.GetMaxOrderId();
            // Any result below 1 is treated as 0, so the method never returns less than 1. A
            // stored maximum of 0 or -1 gives 1, and a maximum of 5 gives 6.
            if (result < 1)
            {
                result = 0;
            }
            return result + 1;
        }
    }
}
