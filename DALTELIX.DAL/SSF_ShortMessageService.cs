/*
 * Stores string values in the SSF_ShortMessage table, under columns named for account events and
 * order stages, along with IDCode and PenCode. The standard add, delete, modify and read methods
 * map whole rows to SSF_ShortMessage objects through DBHelper, with Add rereading the inserted row
 * via GetSSF_ShortMessageById. Several members work only on the row with Id 1: reading a single
 * column, and reading or writing IDCode and PenCode. The single-column update, by contrast,
 * changes every row in the table. getIdCodePenCode opens its own SqlConnection from the "conn" app
 * setting instead of going through DBHelper.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class SSF_ShortMessageService
    {
        #region Add
        public static SSF_ShortMessage AddSSF_ShortMessage(SSF_ShortMessage sSF_ShortMessage)
        {
            // All eleven string columns are inserted in one statement; the parameter names mirror
            // the column names and must stay in step with the VALUES list.
            string safeSql = "INSERT SSF_ShortMessage (Reg, Login, PasswordReturn, PasswordChange, OrderUnOperator, OrderWaitePayDollor, OrderWaiteFH, OrderWaiteComplate, ReturnOrder, OrderComplate, OrderDisuse)VALUES (@Reg, @Login, @PasswordReturn, @PasswordChange, @OrderUnOperator, @OrderWaitePayDollor, @OrderWaiteFH, @OrderWaiteComplate, @ReturnOrder, @OrderComplate, @OrderDisuse)";
            // The appended SELECT @@IDENTITY returns the identity generated by this insert as the
            // batch's scalar result.
            safeSql += " ; SELECT @@IDENTITY";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Reg", sSF_ShortMessage.Reg),
				        	new SqlParameter("@Login", sSF_ShortMessage.Login),
				        	new SqlParameter("@PasswordReturn", sSF_ShortMessage.PasswordReturn),
				        	new SqlParameter("@PasswordChange", sSF_ShortMessage.PasswordChange),
				        	new SqlParameter("@OrderUnOperator", sSF_ShortMessage.OrderUnOperator),
				        	new SqlParameter("@OrderWaitePayDollor", sSF_ShortMessage.OrderWaitePayDollor),
				        	new SqlParameter("@OrderWaiteFH", sSF_ShortMessage.OrderWaiteFH),
				        	new SqlParameter("@OrderWaiteComplate", sSF_ShortMessage.OrderWaiteComplate),
				        	new SqlParameter("@ReturnOrder", sSF_ShortMessage.ReturnOrder),
				        	new SqlParameter("@OrderComplate", sSF_ShortMessage.OrderComplate),
				        	new SqlParameter("@OrderDisuse", sSF_ShortMessage.OrderDisuse)
			        };

                Int32 id = (Int32)DBHelper.GetScalar(safeSql, values);
                // Rereading by the new Id returns the row as the database stored it.
                return GetSSF_ShortMessageById(id);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Delete
        public static void DeleteSSF_ShortMessage(SSF_ShortMessage sSF_ShortMessage)
        {
            // Only the Id is used; a null argument throws here before any SQL runs.
            DeleteSSF_ShortMessageById(sSF_ShortMessage.Id);
        }

        public static void DeleteSSF_ShortMessageById(Int32 id)
        {
            // Deleting an Id that does not exist affects no rows and raises no error.
            string safeSql = "DELETE SSF_ShortMessage WHERE Id = @Id";

            try
            {
                SqlParameter[] values = 
			        	{
				        	new SqlParameter("@Id", id)
			        
			        };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }
        #endregion

        #region Modify
        public static void ModifySSF_ShortMessage(SSF_ShortMessage sSF_ShortMessage)
        {
            // Every column except Id is overwritten, so the object must carry all of the values to
            // keep; a partly filled object also overwrites the columns it left unset.
            string safeSql = "UPDATE SSF_ShortMessage SET Reg = @Reg, Login = @Login, PasswordReturn = @PasswordReturn, PasswordChange = @PasswordChange, OrderUnOperator = @OrderUnOperator, OrderWaitePayDollor = @OrderWaitePayDollor, OrderWaiteFH = @OrderWaiteFH, OrderWaiteComplate = @OrderWaiteComplate, ReturnOrder = @ReturnOrder, OrderComplate = @OrderComplate, OrderDisuse = @OrderDisuse WHERE Id = @Id";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Id", sSF_ShortMessage.Id),
				        	new SqlParameter("@Reg", sSF_ShortMessage.Reg),
				        	new SqlParameter("@Login", sSF_ShortMessage.Login),
				        	new SqlParameter("@PasswordReturn", sSF_ShortMessage.PasswordReturn),
				        	new SqlParameter("@PasswordChange", sSF_ShortMessage.PasswordChange),
				        	new SqlParameter("@OrderUnOperator", sSF_ShortMessage.OrderUnOperator),
				        	new SqlParameter("@OrderWaitePayDollor", sSF_ShortMessage.OrderWaitePayDollor),
				        	new SqlParameter("@OrderWaiteFH", sSF_ShortMessage.OrderWaiteFH),
				        	new SqlParameter("@OrderWaiteComplate", sSF_ShortMessage.OrderWaiteComplate),
				        	new SqlParameter("@ReturnOrder", sSF_ShortMessage.ReturnOrder),
				        	new SqlParameter("@OrderComplate", sSF_ShortMessage.OrderComplate),
				        	new SqlParameter("@OrderDisuse", sSF_ShortMessage.OrderDisuse)
			        };
                DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
        #endregion

        #region Get
        /// <summary>
        /// The full-table read reuses the shared mapping in GetSSF_ShortMessagesBySql.
        /// </summary>
        public static IList<SSF_ShortMessage> GetAllSSF_ShortMessages()
        {
            string safeSql = "SELECT * FROM SSF_ShortMessage";

            return GetSSF_ShortMessagesBySql(safeSql);
        }


        /// <summary>
        /// An object is returned in every case; with no row for the id its properties stay as
        /// constructed, so a miss cannot be told apart by a null check.
        /// </summary>
        public static SSF_ShortMessage GetSSF_ShortMessageById(int id)
        {
            string safeSql = "SELECT * FROM SSF_ShortMessage WHERE Id = @Id";
            try
            {
                SqlParameter[] values = {
											new SqlParameter("@Id", id)
                                        };
                DataTable dt = DBHelper.GetDataSet(safeSql, values);
                SSF_ShortMessage sSF_ShortMessage = new SSF_ShortMessage();


                foreach (DataRow row in dt.Rows)
                {
                    // Both DBNull and empty text are skipped, so an empty column leaves the
                    // property as constructed; each following check applies the same rule to one
                    // column.
                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                    {
                        sSF_ShortMessage.Id = (int)row["Id"];
                    }
                    if (row["Reg"] != DBNull.Value && row["Reg"].ToString() != "")
                    {
                        sSF_ShortMessage.Reg = (string)row["Reg"];
                    }
                    if (row["Login"] != DBNull.Value && row["Login"].ToString() != "")
                    {
                        sSF_ShortMessage.Login = (string)row["Login"];
                    }
                    if (row["PasswordReturn"] != DBNull.Value && row["PasswordReturn"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordReturn = (string)row["PasswordReturn"];
                    }
                    if (row["PasswordChange"] != DBNull.Value && row["PasswordChange"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordChange = (string)row["PasswordChange"];
                    }
                    if (row["OrderUnOperator"] != DBNull.Value && row["OrderUnOperator"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderUnOperator = (string)row["OrderUnOperator"];
                    }
                    if (row["OrderWaitePayDollor"] != DBNull.Value && row["OrderWaitePayDollor"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaitePayDollor = (string)row["OrderWaitePayDollor"];
                    }
                    if (row["OrderWaiteFH"] != DBNull.Value && row["OrderWaiteFH"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteFH = (string)row["OrderWaiteFH"];
                    }
                    if (row["OrderWaiteComplate"] != DBNull.Value && row["OrderWaiteComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteComplate = (string)row["OrderWaiteComplate"];
                    }
                    if (row["ReturnOrder"] != DBNull.Value && row["ReturnOrder"].ToString() != "")
                    {
                        sSF_ShortMessage.ReturnOrder = (string)row["ReturnOrder"];
                    }
                    if (row["OrderComplate"] != DBNull.Value && row["OrderComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderComplate = (string)row["OrderComplate"];
                    }
                    if (row["OrderDisuse"] != DBNull.Value && row["OrderDisuse"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderDisuse = (string)row["OrderDisuse"];
                    }
                }

                return sSF_ShortMessage;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }


        /// <summary>
        /// The SQL runs as given, with no parameters. Its SELECT must return every column read
        /// below, because indexing a DataRow by a column name that is not in the result throws an
        /// ArgumentException.
        /// </summary>
        public static IList<SSF_ShortMessage> GetSSF_ShortMessagesBySql(string safeSql)
        {
            List<SSF_ShortMessage> sSF_ShortMessages = new List<SSF_ShortMessage>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(safeSql);


                foreach (DataRow row in dt.Rows)
                {
                    // A new object per row keeps each list entry independent; an empty result
                    // gives an empty list.
                    SSF_ShortMessage sSF_ShortMessage = new SSF_ShortMessage();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                    {
                        sSF_ShortMessage.Id = (int)row["Id"];
                    }
                    if (row["Reg"] != DBNull.Value && row["Reg"].ToString() != "")
                    {
                        sSF_ShortMessage.Reg = (string)row["Reg"];
                    }
                    if (row["Login"] != DBNull.Value && row["Login"].ToString() != "")
                    {
                        sSF_ShortMessage.Login = (string)row["Login"];
                    }
                    if (row["PasswordReturn"] != DBNull.Value && row["PasswordReturn"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordReturn = (string)row["PasswordReturn"];
                    }
                    if (row["PasswordChange"] != DBNull.Value && row["PasswordChange"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordChange = (string)row["PasswordChange"];
                    }
                    if (row["OrderUnOperator"] != DBNull.Value && row["OrderUnOperator"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderUnOperator = (string)row["OrderUnOperator"];
                    }
                    if (row["OrderWaitePayDollor"] != DBNull.Value && row["OrderWaitePayDollor"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaitePayDollor = (string)row["OrderWaitePayDollor"];
                    }
                    if (row["OrderWaiteFH"] != DBNull.Value && row["OrderWaiteFH"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteFH = (string)row["OrderWaiteFH"];
                    }
                    if (row["OrderWaiteComplate"] != DBNull.Value && row["OrderWaiteComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteComplate = (string)row["OrderWaiteComplate"];
                    }
                    if (row["ReturnOrder"] != DBNull.Value && row["ReturnOrder"].ToString() != "")
                    {
                        sSF_ShortMessage.ReturnOrder = (string)row["ReturnOrder"];
                    }
                    if (row["OrderComplate"] != DBNull.Value && row["OrderComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderComplate = (string)row["OrderComplate"];
                    }
                    if (row["OrderDisuse"] != DBNull.Value && row["OrderDisuse"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderDisuse = (string)row["OrderDisuse"];
                    }

                    sSF_ShortMessages.Add(sSF_ShortMessage);
                }

                return sSF_ShortMessages;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        /// <summary>
        /// This overload uses the same mapping as the single-argument one, with values bound to the
        /// placeholders in sql.
        /// </summary>
        public static IList<SSF_ShortMessage> GetSSF_ShortMessagesBySql(string sql, params SqlParameter[] values)
        {
            List<SSF_ShortMessage> sSF_ShortMessages = new List<SSF_ShortMessage>();

            try
            {

                DataTable dt = DBHelper.GetDataSet(sql, values);


                foreach (DataRow row in dt.Rows)
                {
                    SSF_ShortMessage sSF_ShortMessage = new SSF_ShortMessage();

                    if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                    {
                        sSF_ShortMessage.Id = (int)row["Id"];
                    }
                    if (row["Reg"] != DBNull.Value && row["Reg"].ToString() != "")
                    {
                        sSF_ShortMessage.Reg = (string)row["Reg"];
                    }
                    if (row["Login"] != DBNull.Value && row["Login"].ToString() != "")
                    {
                        sSF_ShortMessage.Login = (string)row["Login"];
                    }
                    if (row["PasswordReturn"] != DBNull.Value && row["PasswordReturn"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordReturn = (string)row["PasswordReturn"];
                    }
                    if (row["PasswordChange"] != DBNull.Value && row["PasswordChange"].ToString() != "")
                    {
                        sSF_ShortMessage.PasswordChange = (string)row["PasswordChange"];
                    }
                    if (row["OrderUnOperator"] != DBNull.Value && row["OrderUnOperator"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderUnOperator = (string)row["OrderUnOperator"];
                    }
                    if (row["OrderWaitePayDollor"] != DBNull.Value && row["OrderWaitePayDollor"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaitePayDollor = (string)row["OrderWaitePayDollor"];
                    }
                    if (row["OrderWaiteFH"] != DBNull.Value && row["OrderWaiteFH"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteFH = (string)row["OrderWaiteFH"];
                    }
                    if (row["OrderWaiteComplate"] != DBNull.Value && row["OrderWaiteComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderWaiteComplate = (string)row["OrderWaiteComplate"];
                    }
                    if (row["ReturnOrder"] != DBNull.Value && row["ReturnOrder"].ToString() != "")
                    {
                        sSF_ShortMessage.ReturnOrder = (string)row["ReturnOrder"];
                    }
                    if (row["OrderComplate"] != DBNull.Value && row["OrderComplate"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderComplate = (string)row["OrderComplate"];
                    }
                    if (row["OrderDisuse"] != DBNull.Value && row["OrderDisuse"].ToString() != "")
                    {
                        sSF_ShortMessage.OrderDisuse = (string)row["OrderDisuse"];
                    }

                    sSF_ShortMessages.Add(sSF_ShortMessage);
                }

                return sSF_ShortMessages;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }


        }

        #endregion

        #region GetOnlySSF_ShortMessages修改一个列
        /// <summary>
        /// Sets one column, named by Cname, to Content in every row of the table, since the
        /// statement has no WHERE clause. The name is wrapped in brackets with any ] doubled, so it
        /// is read as a single identifier: Login becomes [Login], and a]b becomes [a]]b]. A null
        /// Content is stored as an empty string. The method returns true when at least one row was
        /// changed.
        /// </summary>
        public static bool GetOnlyUSSF_ShortMessages(string Cname, string Content)
        {
            string column = "[" + (Cname ?? "").Replace("]", "]]") + "]";
            return DBHelper.ExecuteCommand("update SSF_ShortMessage set " + column + "=@Content", new SqlParameter("@Content", Content ?? "")) > 0;
        }
        #endregion

        #region 获取制定的列
        /// <summary>
        /// Reads one column, named by Cname and bracket-quoted the same way as in
        /// GetOnlyUSSF_ShortMessages, from the row with Id 1 only; the value comes back as a string
        /// through GetScalar1.
        /// </summary>
        public static string GetOnlySSF_ShortMessages(string Cname)
        {
            string column = "[" + (Cname ?? "").Replace("]", "]]") + "]";
            return DBHelper.GetScalar1("select " + column + " from  SSF_ShortMessage where Id=1");
        }
        #endregion

        #region 短信代码代码单号典型案例
        /// <summary>
        /// Returns IDCode and then PenCode from the row with Id 1 as a two-item list, or an empty
        /// list when that row is missing. Each value goes through ToString, so a DBNull comes back
        /// as an empty string.
        /// </summary>
        public static List<string> getIdCodePenCode()
        {
            List<string> str = new List<string>();

            // The connection string comes from the "conn" app setting; the connection is opened
            // only just before the reader runs.
            SqlConnection conn = new SqlConnection(ConfigurationSettings.AppSettings["conn"]);
            SqlCommand cmd1 = new SqlCommand("select IDCode,PenCode from SSF_ShortMessage where Id=1", conn);
            conn.Open();
            using (SqlDataReader quesReader = cmd1.ExecuteReader())
            {
                if (quesReader.Read())
                {
                    str.Add(quesReader[0].ToString());
                    str.Add(quesReader[1].ToString());
                }
                // The connection is closed inside the reader's using block, once the single row
                // has been read.
                conn.Close();
            }

            return str;
        }
        #endregion

        /// <summary>
        /// Writes codeValue[0] to IDCode and codeValue[1] to PenCode on the row with Id 1, in the
        /// same order getIdCodePenCode returns them. The list needs at least two items; with fewer,
        /// the List indexer throws ArgumentOutOfRangeException before any SQL runs. The method
        /// returns the affected row count, which is 0 when no row has Id 1.
        /// </summary>
        public static int ModifyCodeValue(List<string> codeValue)
        {
            // The placeholders @Reg and @Login carry the IDCode and PenCode values here, not the
            // Reg and Login columns.
            string safeSql = "UPDATE SSF_ShortMessage SET IDCode = @Reg, PenCode = @Login WHERE Id = 1";

            try
            {
                SqlParameter[] values = {  
				        	new SqlParameter("@Reg", codeValue[0]),
				        	new SqlParameter("@Login", codeValue[1])
			        };
                return DBHelper.ExecuteCommand(safeSql, values);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }
        }

    }
}
