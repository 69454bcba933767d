/*
 * Provides create, read, update and delete operations on the SSF_ConUs table, mapping rows to
 * DALTELIX.Models.SSF_ConU. Writes and the by-id read pass SqlParameter lists through DBHelper,
 * while the list queries build text SQL and go through GetSSF_ConUsBySql. Adding a record runs the
 * insert and an identity select in one batch, then reloads the row by the returned id, so the
 * caller gets the stored row including its assigned Id. Exceptions that reach these methods are
 * written to the console and rethrown, although DBHelper's scalar and non-query calls absorb most
 * database errors themselves.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace DALTELIX.DAL
{
    public static class SSF_ConUService
    {

		public static DALTELIX.Models.SSF_ConU AddSSF_ConU(DALTELIX.Models.SSF_ConU sSF_ConU)
		{
			string sql = @"INSERT SSF_ConUs (PhoneNum, Name, OrderId, Type, IsUse, Modle)VALUES ("
										+ "@PhoneNum, @Name, @OrderId, @Type, @IsUse, @Modle)";
			// Appending SELECT @@IDENTITY makes the batch return the identity of the inserted row
			// as its scalar result, which becomes id.
			sql += " ; SELECT @@IDENTITY";
			try
			{
				SqlParameter[] values = new SqlParameter[]{
					new SqlParameter("@PhoneNum",sSF_ConU.PhoneNum),new SqlParameter("@Name",sSF_ConU.Name),new SqlParameter("@OrderId",sSF_ConU.OrderId),new SqlParameter("@Type",sSF_ConU.Type),new SqlParameter("@IsUse",sSF_ConU.IsUse),new SqlParameter("@Modle",sSF_ConU.Modle)		
				};
				// GetScalar returns 0 if the batch fails, and unless a row has Id 0,
				// GetSSF_ConUById(0) then returns a default SSF_ConU rather than throwing.
				int id = DBHelper.GetScalar(sql, values);
				return GetSSF_ConUById(id);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				throw e;
			}
		}

		public static void DeleteSSF_ConU(DALTELIX.Models.SSF_ConU sSF_ConU)
		{
			// Only the Id of the passed model is used; its other fields are ignored.
			DeleteSSF_ConUById(sSF_ConU.Id);
		}

		public static void DeleteSSF_ConUById(int id)
		{


			string sql = @"DELETE SSF_ConUs WHERE Id = @Id";
			try
			{
				SqlParameter[] values = new SqlParameter[]{
					new SqlParameter("@Id", id)		
				};
				// ExecuteCommand returns 0 on failure and the count is discarded, so a failed
				// delete and a delete that matches nothing both raise nothing.
				DBHelper.ExecuteCommand(sql, values);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				throw e;
			}
		}

		public static void ModifySSF_ConU(DALTELIX.Models.SSF_ConU sSF_ConU)
			{
				string sql = @"UPDATE SSF_ConUs SET "
										+ "PhoneNum = @PhoneNum, Name = @Name, OrderId = @OrderId, Type = @Type, IsUse = @IsUse, Modle = @Modle "
						+ "WHERE Id = @Id";
				try
				{
					SqlParameter[] values = new SqlParameter[]{
						new SqlParameter("@Id", sSF_ConU.Id), new SqlParameter("@PhoneNum",sSF_ConU.PhoneNum),new SqlParameter("@Name",sSF_ConU.Name),new SqlParameter("@OrderId",sSF_ConU.OrderId),new SqlParameter("@Type",sSF_ConU.Type),new SqlParameter("@IsUse",sSF_ConU.IsUse),new SqlParameter("@Modle",sSF_ConU.Modle)		};
					// Every column is written from the model, so fields left at their defaults
					// overwrite stored values; an Id that does not exist updates nothing, without
					// error.
					DBHelper.ExecuteCommand(sql, values);
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
					throw e;
				}
			}
			public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUs()
			{
			// Sorted ascending by orderId.
			string sql = @"SELECT * FROM SSF_ConUs order by orderId ";
				
				return GetSSF_ConUsBySql(sql);
			}


            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByType(int lxtype)
            {
                // lxtype is embedded as a quoted literal, e.g. 3 gives Type='3', which SQL Server
                // converts to compare with the int column.
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "'";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypePR(int lxtype)
            {
                // This and the following variants each add one flag column that must equal 1; the
                // flag columns filter rows but are not copied onto the model.
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowProRight=1";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypeCL(int lxtype)
            {
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowClassRight=1";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypeDEF(int lxtype)
            {
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowIndexRight=1";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypePZ(int lxtype)
            {
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowProZz=1";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypeT(int lxtype)
            {
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowTop=1";

                return GetSSF_ConUsBySql(sql);
            }

            public static IList<DALTELIX.Models.SSF_ConU> GetAllSSF_ConUsByTypeE(int lxtype)
            {
                string sql = @"SELECT * FROM SSF_ConUs where Type='" + lxtype + "' and ShowEnd=1";

                return GetSSF_ConUsBySql(sql);
            }

			/// <summary>
			/// Returns a new SSF_ConU even when no row matches, so callers cannot test for null; if
			/// several rows came back, the last row's values would win, because one object is
			/// reused.
			/// </summary>
			public static DALTELIX.Models.SSF_ConU GetSSF_ConUById(int id)
			{
				string selectSql = @"SELECT * FROM SSF_ConUs WHERE Id = @Id";
				try
				{
					DataTable myDataSet = DBHelper.GetDataSet(selectSql, new SqlParameter("@Id", id));
					DALTELIX.Models.SSF_ConU plist = new DALTELIX.Models.SSF_ConU();
					foreach (DataRow row in myDataSet.Rows)
					{
						// The ToString() != "" test also skips empty strings in text columns,
						// leaving those properties at their defaults.
						if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
							plist.Id = (int)row["Id"];
                        if (row["PhoneNum"] != DBNull.Value && row["PhoneNum"].ToString() != "")
								plist.PhoneNum = (string)row["PhoneNum"];
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
								plist.Name = (string)row["Name"];
                        if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
							plist.OrderId = (int)row["OrderId"];
                        if (row["Type"] != DBNull.Value && row["Type"].ToString() != "")
							plist.Type = (int)row["Type"];
                        if (row["IsUse"] != DBNull.Value && row["IsUse"].ToString() != "")
							plist.IsUse = (int)row["IsUse"];
                        if (row["Modle"] != DBNull.Value && row["Modle"].ToString() != "")
							plist.Modle = (int)row["Modle"];
                    }
					return plist;
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
					throw e;
				}
			}

            /// <summary>
            /// Text-only overload: GetDataSet(string) returns null on failure, so the loop throws,
            /// and the error is logged and rethrown.
            /// </summary>
            public static IList<DALTELIX.Models.SSF_ConU> GetSSF_ConUsBySql(string safeSql)
            {
                List<DALTELIX.Models.SSF_ConU> list = new List<DALTELIX.Models.SSF_ConU>();
                try
                {
                    DataTable myDataSet = DBHelper.GetDataSet(safeSql);
                    DALTELIX.Models.SSF_ConU plist;
                    foreach (DataRow row in myDataSet.Rows)
                    {
                        plist = new DALTELIX.Models.SSF_ConU();
                        if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
                            plist.Id = (int)row["Id"];
                        if (row["PhoneNum"] != DBNull.Value && row["PhoneNum"].ToString() != "")
                            plist.PhoneNum = (string)row["PhoneNum"];
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
                            plist.Name = (string)row["Name"];
                        if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
                            plist.OrderId = (int)row["OrderId"];
                        if (row["Type"] != DBNull.Value && row["Type"].ToString() != "")
                            plist.Type = (int)row["Type"];
                        if (row["IsUse"] != DBNull.Value && row["IsUse"].ToString() != "")
                            plist.IsUse = (int)row["IsUse"];
                        if (row["Modle"] != DBNull.Value && row["Modle"].ToString() != "")
                            plist.Modle = (int)row["Modle"];
                        list.Add(plist);
                    }
                    return list;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    throw e;
                }
            }

            /// <summary>
            /// Parameterized overload: GetDataSet rethrows the database error itself, which is then
            /// logged and rethrown here.
            /// </summary>
            public static IList<DALTELIX.Models.SSF_ConU> GetSSF_ConUsBySql(string sql, params SqlParameter[] values)
			{
				List<DALTELIX.Models.SSF_ConU> list = new List<DALTELIX.Models.SSF_ConU>();
				try
				{
					DataTable myDataSet = DBHelper.GetDataSet(sql, values);
					DALTELIX.Models.SSF_ConU plist;
					foreach (DataRow row in myDataSet.Rows)
					{
						plist = new DALTELIX.Models.SSF_ConU();
						if (row["Id"] != DBNull.Value && row["Id"].ToString() != "")
							plist.Id = (int)row["Id"];
                        if (row["PhoneNum"] != DBNull.Value && row["PhoneNum"].ToString() != "")
								plist.PhoneNum = (string)row["PhoneNum"];
                        if (row["Name"] != DBNull.Value && row["Name"].ToString() != "")
								plist.Name = (string)row["Name"];
                        if (row["OrderId"] != DBNull.Value && row["OrderId"].ToString() != "")
							plist.OrderId = (int)row["OrderId"];
                        if (row["Type"] != DBNull.Value && row["Type"].ToString() != "")
							plist.Type = (int)row["Type"];
                        if (row["IsUse"] != DBNull.Value && row["IsUse"].ToString() != "")
							plist.IsUse = (int)row["IsUse"];
                        if (row["Modle"] != DBNull.Value && row["Modle"].ToString() != "")
							plist.Modle = (int)row["Modle"];
                        list.Add(plist);
					}
					return list;
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
					throw e;
				}
			}
		
	}
}
