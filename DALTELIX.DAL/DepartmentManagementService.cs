/*
 * Stores, reads, updates and deletes rows of the SSF_DepartmentManagement table and maps them to
 * DepartmentManagement objects, with every query sent through DBHelper. An insert returns a fresh
 * copy read back by id, so callers see the row as stored. The lookups by id and by name, and the
 * list queries built from SQL text, copy columns into the model one field at a time and leave a
 * field at its default when its column is NULL. Every method that catches an exception writes its
 * message to the console and throws it again, so failures still reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 部门管理相关业务逻辑处理
    /// </summary>
    public static class DepartmentManagementService
    {
        #region 增(添加)
        /// <summary>
        /// 添加部门信息
        /// </summary>
        public static DepartmentManagement AddDepartmentManagement(DepartmentManagement sSF_Department)
        {
            string sql = "INSERT SSF_DepartmentManagement(DepartmentName,Departmentdescription,DepartmentaddDate,Limits)VALUES (@DepartmentName,@Departmentdescription,@DepartmentaddDate,@Limits)";
            // Appending SELECT @@IDENTITY to the same batch makes the scalar result the identity
            // value generated by this insert, which GetScalar hands back as an int.
            sql += " ; SELECT @@IDENTITY";
            try
            {
                SqlParameter[] parameters = {
				new SqlParameter("@DepartmentName",sSF_Department.DepartmentName),
				new SqlParameter("@Departmentdescription",sSF_Department.DepartmentDescription),
				new SqlParameter("@DepartmentaddDate",sSF_Department.DepartmentaddDate),
					new SqlParameter("@Limits",sSF_Department.Limits)
			    }; int id = DBHelper.GetScalar(sql, parameters);
                // The new row is read back through the id lookup rather than returning the
                // argument, so the caller gets the stored values, including the generated Id.
                return GetSSF_DepartmentManagementId(id);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 查单条信息
        /// <summary>
        /// 根据id查部门信息
        /// </summary>
        public static DepartmentManagement GetSSF_DepartmentManagementId(int id)
        {
            string sql = "SELECT * FROM SSF_DepartmentManagement WHERE id = @id";
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql,
                            new SqlParameter("@id", id));
                DepartmentManagement sSF_Department = new DepartmentManagement();
                // If no row matches, the loop body never runs and an object with default field
                // values is returned, never null; if several rows matched, the last one read would
                // win.
                foreach (DataRow dr in dt.Rows)
                {
                    // Each column is copied only when it is not DBNull, so a NULL column leaves
                    // the matching property at its default.
                    if (dr["id"] != DBNull.Value)
                        sSF_Department.Id = (int)dr["id"];
                    if (dr["DepartmentName"] != DBNull.Value)
                        sSF_Department.DepartmentName = (string)dr["DepartmentName"];
                    if (dr["Departmentdescription"] != DBNull.Value)
                        sSF_Department.DepartmentDescription = (string)dr["Departmentdescription"];
                    if (dr["DepartmentaddDate"] != DBNull.Value)
                        sSF_Department.DepartmentaddDate = (DateTime)dr["DepartmentaddDate"];
                    if (dr["Limits"] != DBNull.Value)
                        sSF_Department.Limits = (string)dr["Limits"];
                }
                return sSF_Department;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion


        #region 删
        /// <summary>
        /// 根据ID删除部门
        /// </summary>
        public static void DeleteSSF_DepartmentManagementId(int id)
        {
            string sql = "DELETE SSF_DepartmentManagement WHERE Id = @Id";
            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@Id", id)
										  };
                // No affected-row count is returned, so deleting an id that does not exist
                // completes without any signal.
                DBHelper.ExecuteCommand(sql, parameters);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region 改
        /// <summary>
        /// 根据编号修改部门信息
        /// </summary>
        public static int ModifySSF_DepartmentManagement(DepartmentManagement sSF_DepartmentManagement)
        {
            // All four data columns are overwritten from the object, so it must carry the current
            // values of any fields the caller does not mean to change.
            string sql = "UPDATE SSF_DepartmentManagement SET DepartmentName = @DepartmentName, Departmentdescription = @Departmentdescription, DepartmentaddDate = @DepartmentaddDate, Limits = @Limits WHERE id = @id";
            try
            {
                SqlParameter[] parameters ={
											  new SqlParameter("@Id", sSF_DepartmentManagement.Id),
											  new SqlParameter("@DepartmentName", sSF_DepartmentManagement.DepartmentName),
											  new SqlParameter("@Departmentdescription", sSF_DepartmentManagement.DepartmentDescription),
											  new SqlParameter("@DepartmentaddDate", sSF_DepartmentManagement.DepartmentaddDate),
											  new SqlParameter("@Limits",sSF_DepartmentManagement.Limits)
										  };

                DBHelper.ExecuteCommand(sql, parameters);
                // The result is 1 whenever ExecuteCommand returns without an exception, even if no
                // row has this Id; the affected-row count is not examined.
                return 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        #region 查
        /// <summary>
        /// 根据部门名称查出部门的信息。
        /// </summary>
        public static DepartmentManagement GetSSF_DepartmentManagementByName(string departmentName)
        {
            string sql = "SELECT * FROM SSF_DepartmentManagement WHERE DepartmentName = @DepartmentName";
            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, new SqlParameter("@DepartmentName", departmentName));

                // Unlike the id lookup, a miss returns null here, so callers must check the result
                // before using it.
                if (dt.Rows.Count > 0)
                {
                    DepartmentManagement DepartmentManagement = new DepartmentManagement();
                    foreach (DataRow dr in dt.Rows)
                    {
                        // A column is copied only when it is neither DBNull nor an empty string,
                        // so a blank description keeps the property's default; with duplicate
                        // names the last row read wins.
                        if (dr["id"] != DBNull.Value && dr["id"].ToString() != "")
                            DepartmentManagement.Id = (int)dr["id"];
                        if (dr["DepartmentName"] != DBNull.Value && dr["DepartmentName"].ToString() != "")
                            DepartmentManagement.DepartmentName = (String)dr["DepartmentName"];
                        if (dr["Departmentdescription"] != DBNull.Value && dr["Departmentdescription"].ToString() != "")
                            DepartmentManagement.DepartmentDescription = (String)dr["Departmentdescription"];
                        if (dr["DepartmentaddDate"] != DBNull.Value && dr["DepartmentaddDate"].ToString() != "")
                            DepartmentManagement.DepartmentaddDate = (DateTime)dr["DepartmentaddDate"];
                        if (dr["Limits"] != DBNull.Value && dr["Limits"].ToString() != "")
                            DepartmentManagement.Limits = (string)dr["Limits"];
                    }
                    return DepartmentManagement;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
        #region 取出所有信息
        /// <summary>
        /// 获取所有部门信息
        /// </summary>
        public static IList<DepartmentManagement> GetAllSSF_DepartmentManagement()
        {
            // Newest departments come first because rows are sorted by DepartmentaddDate
            // descending.
            String sql = "SELECT * FROM SSF_DepartmentManagement order by DepartmentaddDate desc";
            return GetSSF_DepartmentManagementBySql(sql);
        }
        /// <summary>
        /// 获取部门信息
        /// </summary>
        public static IList<DepartmentManagement> GetAllSSF_DepartmentId(int id)
        {
            // The int id is written into the SQL text as a quoted literal, e.g. id 7 gives where
            // id='7', and the result comes back as a list, empty when nothing matches.
            String sql = "SELECT * FROM SSF_DepartmentManagement where id='" + id + "'";
            return GetSSF_DepartmentManagementBySql(sql);
        }
        /// <summary>
        /// 根据SQL查询部门信息
        /// </summary>
        private static IList<DepartmentManagement> GetSSF_DepartmentManagementBySql(string safeSql)
        {
            // Runs the given SQL text without parameters and builds one DepartmentManagement per
            // row, keeping the row order the query produced.
            List<DepartmentManagement> sSF_Departments = new List<DepartmentManagement>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                foreach (DataRow dr in dt.Rows)
                {
                    DepartmentManagement sSF_Department = new DepartmentManagement();
                    // Only DBNull is skipped here; unlike the name lookup, empty strings are
                    // copied as they are.
                    if (dr["id"] != System.DBNull.Value)
                        sSF_Department.Id = (int)dr["id"];
                    if (dr["DepartmentName"] != System.DBNull.Value)
                        sSF_Department.DepartmentName = (String)dr["DepartmentName"];
                    if (dr["Departmentdescription"] != System.DBNull.Value)
                        sSF_Department.DepartmentDescription = (String)dr["Departmentdescription"];
                    if (dr["Limits"] != System.DBNull.Value)
                        sSF_Department.Limits = (String)dr["Limits"];
                    if (dr["DepartmentaddDate"] != System.DBNull.Value)
                        sSF_Department.DepartmentaddDate = (DateTime)dr["DepartmentaddDate"];
                    sSF_Departments.Add(sSF_Department);
                }
                return sSF_Departments;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion
    }
}
