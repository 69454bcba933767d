/*
 * Adds short-message send records and pages through them via SSF_ShortMessageThinkService, with
 * GetPageCount giving the page range for the paging call.
 */
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 短信发送记录业务
    /// </summary>
    public static class SSF_ShortMessageThinkManager
    {
        /// <summary>
        /// 添加SSF_ShortMessageThink
        /// </summary>
        public static SSF_ShortMessageThink AddSSF_ShortMessageThink(SSF_ShortMessageThink sSF_ShortMessageThink)
        {
            return SSF_ShortMessageThinkService.AddSSF_ShortMessageThink(sSF_ShortMessageThink);
        }

        /// <summary>
        /// 取总页数
        /// </summary>
        public static int GetPageCount()
        {
            // Callers use this total to bound the Pages argument of the paging method below.
            return SSF_ShortMessageThinkService.GetPageCount();
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="Pages">页数</param>
        public static List<SSF_ShortMessageThink> GetAllSSF_ShortMessageThinksPage(int Pages)
        {
            // The as cast yields null instead of throwing if the service's list is not a
            // List<SSF_ShortMessageThink>.
            return SSF_ShortMessageThinkService.GetAllSSF_ShortMessageThinksPage(Pages) as List<SSF_ShortMessageThink>;
        }
    }
}
