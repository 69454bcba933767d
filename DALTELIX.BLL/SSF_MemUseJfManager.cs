/*
 * Business-layer facade for SSF_MemUseJf records: most methods forward directly to
 * DAL.SSF_MemUseJfService. GetJfsByUserId adds a total of a user's UseJf values on top of the
 * per-user list lookup. The class is static and has no fields, so no call order is required.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 功能描述：SSF_MemUseJf管理类。
    /// </summary>
    public static class SSF_MemUseJfManager
    {
        #region 基本方法
        /// <summary>
        /// 添加SSF_MemUseJf
        /// </summary>
        /// <param name="sSF_MemUseJf">SSF_MemUseJf模型实体对象</param>
        public static Models.SSF_MemUseJf AddSSF_MemUseJf(Models.SSF_MemUseJf sSF_MemUseJf)
        {
            
            return DAL.SSF_MemUseJfService.AddSSF_MemUseJf(sSF_MemUseJf);

        }

        /// <summary>
        /// 删除SSF_MemUseJf
        /// </summary>
        /// <param name="sSF_MemUseJf">SSF_MemUseJf模型实体对象</param>
        public static void DeleteSSF_MemUseJf(Models.SSF_MemUseJf sSF_MemUseJf)
        {
           DAL.SSF_MemUseJfService.DeleteSSF_MemUseJf(sSF_MemUseJf);
        }

        /// <summary>
        /// 通过SID删除SSF_MemUseJf
        /// </summary>
        /// <param name="id">SID</param>
        public static void DeleteSSF_MemUseJfById(int id)
        {
            // Ids for this entity are int, unlike the long SIDs used for consultations, so callers
            // must not mix the two.
            DAL.SSF_MemUseJfService.DeleteSSF_MemUseJfById(id);
        }

        /// <summary>
        /// 修改SSF_MemUseJf
        /// </summary>
        /// <param name="sSF_MemUseJf">SSF_MemUseJf模型实体对象</param>
        public static void ModifySSF_MemUseJf(Models.SSF_MemUseJf sSF_MemUseJf)
        {
           DAL.SSF_MemUseJfService.ModifySSF_MemUseJf(sSF_MemUseJf);
        }

        /// <summary>
        /// 取得SSF_MemUseJf所有项
        /// </summary>
        public static IList<Models.SSF_MemUseJf> GetAllSSF_MemUseJfs()
        {
            return DAL.SSF_MemUseJfService.GetAllSSF_MemUseJfs();
        }

        /// <summary>
        /// 取得SSF_MemUseJf模型实体对象
        /// </summary>
        /// <param name="id">SID</param>
        /// <returns>SSF_MemUseJf的模型实体对象</returns>
        public static Models.SSF_MemUseJf GetSSF_MemUseJfById(int id)
        {
            return DAL.SSF_MemUseJfService.GetSSF_MemUseJfById(id);
        }

        public static IList<Models.SSF_MemUseJf> GetMemUseJfListByUserId(string userid)
        {
            return DAL.SSF_MemUseJfService.GetMemUseJfListByUserId(userid);
        }

        public static int GetJfsByUserId(string userid)
        {
            // Reuses GetMemUseJfListByUserId, so the total covers exactly the rows that lookup
            // returns for this user id.
            List<Models.SSF_MemUseJf> l = GetMemUseJfListByUserId(userid) as List<Models.SSF_MemUseJf>;
            
            // The total starts at zero, so a user with no records gets 0.
            int count=0;
            // With an empty list the loop would not run anyway, so count stays 0 either way.
            if (l.Count > 0)
            {
                foreach (var item in l)
                {
                    // Adds each record's UseJf, so two records with UseJf 10 and 5 give a result
                    // of 15.
                    count += item.UseJf;
                }
            }
            return count;
        }
        #endregion
    }
}
