/*
 * Reads the six newest bulletins from SSF_Bulletin: the public method supplies the query, and the
 * private helper runs it through DBHelper.GetDataSet and maps each row into an SSF_Bulletin.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DALTELIX.Models;

namespace DALTELIX.DAL
{
    public static class MakeBulletinService
    {
        /// <summary>
        /// 得到一般类的数据列表
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_Bulletin> GetAllSSF_BulletinsNews()
        {
            // Results come newest first, with at most six items, and an empty table yields an
            // empty list.
            string safeSql = "SELECT top 6 * FROM SSF_Bulletin order by AddDate desc";
            return GetSSF_BulletinsBySql(safeSql);
        }

        private static IList<SSF_Bulletin> GetSSF_BulletinsBySql(string safeSql)
        {
            List<SSF_Bulletin> sSF_Bulletins = new List<SSF_Bulletin>();
            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);
                SSF_Bulletin sSF_Bulletin;
                foreach (DataRow row in dt.Rows)
                {
                    sSF_Bulletin = new SSF_Bulletin();
                    sSF_Bulletin.Id = (int)row["Id"];
                    sSF_Bulletin.ManageId = (string)row["ManageId"];
                    sSF_Bulletin.Title = (string)row["Title"];
                    // ToString turns a NULL Cont into an empty string, while the direct casts on
                    // the other columns throw on NULL.
                    sSF_Bulletin.Cont = row["Cont"].ToString();
                    sSF_Bulletin.ToTop = (int)row["ToTop"];
                    sSF_Bulletin.AddDate = (DateTime)row["AddDate"];
                    sSF_Bulletins.Add(sSF_Bulletin);
                } return sSF_Bulletins;
            }
            catch (Exception e)
            {
                // The exception is logged and rethrown, so callers never get a partial list.
                System.Console.WriteLine(e.Message);
                throw e;
            }
        }
    }
}
