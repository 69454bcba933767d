/*
 * Business-layer facade for SSF_Consultation records: every public method passes its arguments
 * straight to the matching method of DAL.SSF_ConsultationService and hands back that result
 * unchanged. The class holds no fields, so its calls need no set-up or ordering, and any
 * validation, paging or error handling happens in the data layer.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;

namespace DALTELIX.BLL
{
    /// <summary>
    /// 功能描述：SSF_Consultation管理类。
    /// </summary>
    public static class SSF_ConsultationManager
    {
        #region 基本方法
        /// <summary>
        /// 添加SSF_Consultation
        /// </summary>
        /// <param name="sSF_Consultation">SSF_Consultation模型实体对象</param>
        public static Models.SSF_Consultation AddSSF_Consultation(Models.SSF_Consultation sSF_Consultation)
        {
            // Callers should use the returned entity rather than the argument, since the return
            // value is whatever the data layer's insert hands back.
            return DAL.SSF_ConsultationService.AddSSF_Consultation(sSF_Consultation);
        }

        /// <summary>
        /// 删除SSF_Consultation
        /// </summary>
        /// <param name="sSF_Consultation">SSF_Consultation模型实体对象</param>
        public static void DeleteSSF_Consultation(Models.SSF_Consultation sSF_Consultation)
        {
            DAL.SSF_ConsultationService.DeleteSSF_Consultation(sSF_Consultation);
        }

        /// <summary>
        /// 通过SID删除SSF_Consultation
        /// </summary>
        /// <param name="id">SID</param>
        public static void DeleteSSF_ConsultationById(long id)
        {
            // Deletes by the long SID alone, so the caller does not need to load the entity first.
            DAL.SSF_ConsultationService.DeleteSSF_ConsultationById(id);
        }

        /// <summary>
        /// 修改SSF_Consultation
        /// </summary>
        /// <param name="sSF_Consultation">SSF_Consultation模型实体对象</param>
        public static void ModifySSF_Consultation(Models.SSF_Consultation sSF_Consultation)
        {
            DAL.SSF_ConsultationService.ModifySSF_Consultation(sSF_Consultation);
        }

        /// <summary>
        /// 取得SSF_Consultation所有项
        /// </summary>
        public static IList<Models.SSF_Consultation> GetAllSSF_Consultations()
        {
            return DAL.SSF_ConsultationService.GetAllSSF_Consultations();
        }

        /// <summary>
        /// 取得SSF_Consultation模型实体对象
        /// </summary>
        /// <param name="id">SID</param>
        /// <returns>SSF_Consultation的模型实体对象</returns>
        public static Models.SSF_Consultation GetSSF_ConsultationById(long id)
        {
            return DAL.SSF_ConsultationService.GetSSF_ConsultationById(id);
        }

        /// <summary>
        /// Both ProNumber lookups pass the same string to different data-layer methods, and the
        /// data layer decides which rows each one returns.
        /// </summary>
        public static IList<Models.SSF_Consultation> GetSSF_ConsultationByProNumber(string ProNumber)
        {
            return DAL.SSF_ConsultationService.GetSSF_ConsultationByProNumber(ProNumber);
        }

        public static IList<Models.SSF_Consultation> GetAllSSF_ConsultationByProNumber(string ProNumber)
        {
            return DAL.SSF_ConsultationService.GetAllSSF_ConsultationByProNumber(ProNumber);
        }

        /// <summary>
        /// currentpage and state are forwarded as given with no range check here, so a page past
        /// the end or a negative value is handled by the data layer.
        /// </summary>
        public static IList<Models.SSF_Consultation> GetAllSSF_ConsultationList(int currentpage ,int state)
        {
            return DAL.SSF_ConsultationService.GetAllSSF_ConsultationList(currentpage, state);

        }

        /// <summary>
        /// Takes the same state filter as GetAllSSF_ConsultationList, so a caller can use this
        /// count to keep currentpage within range for that state.
        /// </summary>
        public static int GetPageCount(int state)
        {

            return DAL.SSF_ConsultationService.GetPageCount(state);
        }

        #endregion
    }
}
