/*
 * Sits between pages and the data layer. GetMembersBy returns the condition string that
 * SSF_MemberService builds from the member search inputs. GetStockCount applies a stock change
 * through SSF_ProductService and, only when that reports a positive result, writes one SSF_Stock
 * log entry per product id, each stamped with the admin id from the request.
 */
using System;
using DALTELIX.Models;
using System.Web;
namespace DALTELIX.BLL
{
    public static class BLLCreateCondition
    {
        public static string GetMembersBy(string userId, int currentpage, string bt, string et, string email,string dj)
        {//传入查询参数---生成查询Sql返回
            // GetMemParaCount must return at least three comma-separated parts, which are passed
            // in order as the last three level arguments; fewer parts make the indexing throw.
            string dj1 = SSF_MemberManager.GetMemParaCount(dj);
            return DAL.SSF_MemberService.serchCondition(userId, bt, et, email, dj1.Split(',')[0], dj1.Split(',')[1], dj1.Split(',')[2],"");
        }
        public static string GetStockCount(string idlist, string type, int sc, string sp)
        {
            if (DAL.SSF_ProductService.GetStockCount(idlist, type, sc)>0)
            {
                //记录操作日志
                HttpCookie cok = HttpContext.Current.Request.Cookies["Admin"];

                // A list without commas is treated as one id. Otherwise each part must parse as an
                // integer, so an empty part, such as one left by a trailing comma, throws
                // FormatException.
                if (idlist.IndexOf(',') == -1)
                {
                    SSF_Product sp1 = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(idlist));
                    SSF_Stock st = new SSF_Stock();
                    st.ProName = sp1.ProName;
                    st.ProNumber = sp1.Number;
                    st.Num =sc;
                    st.ShuoMing = sp;
                    // Only the exact string "add" is logged as 1; any other type string is logged
                    // as 0.
                    st.Type = type == "add" ? 1 : 0;
                    st.AdminId = cok.Values["AdminId"].ToString();
                    SSF_StockManager.AddSSF_Stock(st);
                }
                else
                {
                    string[] ids = idlist.Split(',');
                    foreach (string id in ids)
                    {
                        SSF_Product sp1 = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(id));
                        SSF_Stock st = new SSF_Stock();
                        st.ProName = sp1.ProName;
                        st.ProNumber = sp1.Number;
                        st.Num = sc;
                        st.ShuoMing = sp;
                        st.Type = type == "add" ? 1 : 0;
                        st.AdminId = cok.Values["AdminId"].ToString();
                        SSF_StockManager.AddSSF_Stock(st);
                    }
                }
                return "true";
            }
            else
            {
                return "false";
            }
        }
    }
}
