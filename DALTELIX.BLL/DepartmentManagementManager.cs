/*
 * Static business-layer facade for department records, with one method that does more than forward
 * to DepartmentManagementService. Most methods hand their argument straight to the service and
 * return its result unchanged. The exception is the modify path: after a department row is
 * updated, every admin returned for that department's Id has its Limits overwritten with the
 * department's Limits and is saved again. Code that changes a department's Limits through any
 * other route leaves those admin records as they were.
 */
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;


namespace DALTELIX.BLL
{
    /// <summary>
    /// 部门管理后台变里
    /// </summary>
    public static class DepartmentManagementManager
    {
        /// <summary>
        /// 添加部门管理员
        /// </summary>
        /// <param name="sSF_Department"></param>
        public static DepartmentManagement AddDepartmentManagement(DepartmentManagement sSF_Department)
        {
            // Returns whatever object the service hands back from the insert; no check is made
            // here on the input or the result.
            return DepartmentManagementService.AddDepartmentManagement(sSF_Department);
        }
	
        /// <summary>
        /// 根据ID获取单个对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DepartmentManagement GetSSF_DepartmentManagementId(int id)
        {
            return DepartmentManagementService.GetSSF_DepartmentManagementId(id);
        }

        /// <summary>
        /// 根据ID删除单个对象
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_DepartmentManagementId(int id)
        {
            // Callers get no result from this delete, so they cannot tell here whether a row was
            // removed.
            DepartmentManagementService.DeleteSSF_DepartmentManagementId(id);
        }

        /// <summary>
        /// 修改单个对象
        /// </summary>
        /// <param name="sSF_DepartmentManagement"></param>
        public static int ModifySSF_DepartmentManagement(DepartmentManagement sSF_DepartmentManagement)
        {
            // Holds the service's count for the department update; it is also the method's return
            // value, so admin updates never change what the caller sees.
            int result = 0;
            result = DepartmentManagementService.ModifySSF_DepartmentManagement(sSF_DepartmentManagement); 
            // Admins are only touched when the department update reports a positive count; with 0,
            // the Limits stay unchanged on every admin.
            if (result > 0)
            {
                // Admins are looked up by the department's Id, so the argument must carry the Id
                // of a saved department for this step to find anyone.
                IList<SSF_Admin> list = SSF_AdminService.GetAdminListByJiebie(sSF_DepartmentManagement.Id);
                if (list.Count > 0)
                {
                    // With several admins in one department, each is saved separately; a failure
                    // part way leaves earlier admins updated and later ones not, and nothing here
                    // undoes them.
                    foreach (SSF_Admin sSF_Admin in list)
                    {
                        // Copies the department's Limits onto the admin before saving, so the
                        // admin's own Limits are replaced, not merged.
                        sSF_Admin.Limits = sSF_DepartmentManagement.Limits; 
                        SSF_AdminManager.ModifySSF_Admin(sSF_Admin);
                    }
                }
            }


            // The results of the ModifySSF_Admin calls are not counted; a return of 1 only means
            // the department row changed.
            return result;
        }

        /// <summary>
        /// 根据部门名称获取单个部门管理对象
        /// </summary>
        /// <param name="departmentName"></param>
        /// <returns></returns>
        public static DepartmentManagement GetSSF_DepartmentManagementByName(string departmentName)
        {
            return DepartmentManagementService.GetSSF_DepartmentManagementByName(departmentName);
        }

        /// <summary>
        /// 获取全部对象
        /// </summary>
        /// <returns></returns>
        public static IList<DepartmentManagement> GetAllSSF_DepartmentManagement()
        {
            return DepartmentManagementService.GetAllSSF_DepartmentManagement();
        }

        /// <summary>
        /// 获取全部对象（LANNETRA_ 名，同 GetAllSSF_DepartmentManagement）
        /// </summary>
        public static IList<DepartmentManagement> GetAllLANNETRA_DepartmentManagement()
        {
            // Calls the same service method as GetAllSSF_DepartmentManagement, so both names
            // return the same data.
            return DepartmentManagementService.GetAllSSF_DepartmentManagement();
        }

        /// <summary>
        /// 根据ID获取单个对象（LANNETRA_ 名，同 GetSSF_DepartmentManagementId）
        /// </summary>
        public static DepartmentManagement GetLANNETRA_DepartmentManagementId(int id)
        {
            // Same service call as GetSSF_DepartmentManagementId, so both names return the same
            // record for a given id.
            return DepartmentManagementService.GetSSF_DepartmentManagementId(id);
        }

        /// <summary>
        /// 根据ID获取全部对象
        /// </summary>
        public static IList<DepartmentManagement> GetAllSSF_DepartmentId(int id)
        {
            return DepartmentManagementService.GetAllSSF_DepartmentId(id);
        }

    }
}
