/*
 * Stores the shop mailbox account and its mail templates in table SSF_MailBox: an Email and
 * Password column plus several title and content pairs. Add and modify share one parameter
 * builder, GetParameters, so both write the same ten columns, and modify adds only @Id. Add reads
 * the row back by its new identity, and all reads go through GetSSF_MailBoxesBySql, which maps
 * rows to SSF_MailBox objects. Caught exceptions are written to the console and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    /// <summary>
    /// 商城邮箱与邮件模板服务（读取 Id=1 的一行）
    /// </summary>
    public static class SSF_MailBoxService
    {
        /// <summary>
        ///	 添加一条数据
        /// </summary>
        public static SSF_MailBox AddSSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            // The column list and the VALUES list must stay in the same order, and every
            // placeholder needs a parameter from GetParameters.
            string safeSql = "INSERT SSF_MailBox (Email, Password, FromTitle, FromContent, PwdTitle, PwdContent, RegTitle, RegContent, RegJHTitle, RegJHContent)";
            safeSql += "VALUES (@Email, @Password, @FromTitle, @FromContent, @PwdTitle, @PwdContent, @RegTitle, @RegContent, @RegJHTitle, @RegJHContent)";
            // 获取插入后自动生成的ID
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                // GetScalar returns the new identity, which is used to reload the row so the
                // result holds the stored values and its Id.
                int Id = DBHelper.GetScalar(safeSql, GetParameters(sSF_MailBox));
                return GetSSF_MailBoxById(Id);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 删除数据
        /// </summary>
        public static void DeleteSSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            // Only the Id is read from the passed object.
            DeleteSSF_MailBoxById(sSF_MailBox.Id);
        }

        /// <summary>
        ///	 根据主键删除记录
        /// </summary>
        public static void DeleteSSF_MailBoxById(int id)
        {
            string safeSql = "DELETE SSF_MailBox WHERE Id = @Id";

            try
            {
                // An Id with no row deletes nothing and raises no error.
                DBHelper.ExecuteCommand(safeSql, new SqlParameter("@Id", id));
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 修改数据
        /// </summary>
        public static void ModifySSF_MailBox(SSF_MailBox sSF_MailBox)
        {
            // All ten data columns are overwritten, so fields left empty on the object are written
            // back as they are.
            string safeSql = "UPDATE SSF_MailBox SET Email = @Email, Password = @Password, FromTitle = @FromTitle, FromContent = @FromContent, PwdTitle = @PwdTitle, PwdContent = @PwdContent, RegTitle = @RegTitle, RegContent = @RegContent, RegJHTitle = @RegJHTitle, RegJHContent = @RegJHContent WHERE Id = @Id";

            try
            {
                // A new list is built from the shared array so @Id can be added without changing
                // GetParameters, which Add also uses.
                List<SqlParameter> prams = new List<SqlParameter>(GetParameters(sSF_MailBox));
                prams.Add(new SqlParameter("@Id", sSF_MailBox.Id));
                DBHelper.ExecuteCommand(safeSql, prams.ToArray());
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        ///	 取得全部数据
        /// </summary>
        public static IList<SSF_MailBox> GetAllSSF_MailBoxes()
        {
            // Rows come in ascending Id order.
            return GetSSF_MailBoxesBySql("SELECT * FROM SSF_MailBox order by Id");
        }

        /// <summary>
        ///	 根据主键获取记录，没有时返回 null
        /// </summary>
        public static SSF_MailBox GetSSF_MailBoxById(int id)
        {
            IList<SSF_MailBox> list = GetSSF_MailBoxesBySql("SELECT * FROM SSF_MailBox WHERE Id = @Id", new SqlParameter("@Id", id));
            // Only the first row is used; an unknown Id gives null.
            return list.Count > 0 ? list[0] : null;
        }

        /// <summary>
        /// Builds one parameter per data column; the names must match the placeholders in both the
        /// INSERT and the UPDATE text.
        /// </summary>
        private static SqlParameter[] GetParameters(SSF_MailBox sSF_MailBox)
        {
            return new SqlParameter[]
				{
					new SqlParameter("@Email", sSF_MailBox.Email), 
					new SqlParameter("@Password", sSF_MailBox.Password), 
					new SqlParameter("@FromTitle", sSF_MailBox.FromTitle), 
					new SqlParameter("@FromContent", sSF_MailBox.FromContent), 
					new SqlParameter("@PwdTitle", sSF_MailBox.PwdTitle), 
					new SqlParameter("@PwdContent", sSF_MailBox.PwdContent), 
					new SqlParameter("@RegTitle", sSF_MailBox.RegTitle), 
					new SqlParameter("@RegContent", sSF_MailBox.RegContent), 
					new SqlParameter("@RegJHTitle", sSF_MailBox.RegJHTitle), 
					new SqlParameter("@RegJHContent", sSF_MailBox.RegJHContent)
				};
        }

        /// <summary>
        ///	 按照SQL语句查询，值以参数传入
        /// </summary>
        private static IList<SSF_MailBox> GetSSF_MailBoxesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_MailBox> list = new List<SSF_MailBox>();
            try
            {
                DataTable data = DBHelper.GetDataSet(sql, values);
                foreach (DataRow row in data.Rows)
                {
                    SSF_MailBox model = new SSF_MailBox();
                    // Each column is copied only when not DBNull; a NULL leaves the property at
                    // its default, null for the string fields.
                    if (row["Id"] != DBNull.Value) model.Id = (int)row["Id"];
                    // The casts are direct, so a column of an unexpected type throws
                    // InvalidCastException, which the catch logs and rethrows.
                    if (row["Email"] != DBNull.Value) model.Email = (string)row["Email"];
                    if (row["Password"] != DBNull.Value) model.Password = (string)row["Password"];
                    if (row["FromTitle"] != DBNull.Value) model.FromTitle = (string)row["FromTitle"];
                    if (row["FromContent"] != DBNull.Value) model.FromContent = (string)row["FromContent"];
                    if (row["PwdTitle"] != DBNull.Value) model.PwdTitle = (string)row["PwdTitle"];
                    if (row["PwdContent"] != DBNull.Value) model.PwdContent = (string)row["PwdContent"];
                    if (row["RegTitle"] != DBNull.Value) model.RegTitle = (string)row["RegTitle"];
                    if (row["RegContent"] != DBNull.Value) model.RegContent = (string)row["RegContent"];
                    if (row["RegJHTitle"] != DBNull.Value) model.RegJHTitle = (string)row["RegJHTitle"];
                    if (row["RegJHContent"] != DBNull.Value) model.RegJHContent = (string)row["RegJHContent"];
                    list.Add(model);
                }
                // No rows gives an empty list, which GetSSF_MailBoxById turns into null.
                return list;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                throw ex;
            }
        }
    }
}
