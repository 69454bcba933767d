/*
 * Static business-layer entry points for Ajax requests. Each method turns raw request strings into
 * arguments for DALAjaxLogic and shapes what it returns. The 'name:value' lists used by edit and
 * add go through SplitNameValuePairs. Filter strings used by delete and paging go through
 * AjaxDelconTMBase, which picks a condition builder by table name. AjaxDelBase and ListPageCount
 * build their condition from oCon the same way, so both work on the same filtered rows.
 * GetAdminMessage reads the Admin cookie from HttpContext.Current, so it needs a live request.
 */
using System;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
using System.Web;

namespace DALTELIX.BLL
{
    /// <summary>
    /// Ajax统一调用操作
    /// </summary>
    public static class BLLAjaxLogic
    {
        #region 修改

        /// <summary>
        /// 修改只有一个基本字段
        /// </summary>
        public static string ModifyOnlyAjaxBase(changeOneBase cob)
        {
            // Extra text is worked out only after the DAL update succeeds; on failure the result
            // is just 'False'.
            bool isTrue = DALAjaxLogic.ModifyOnlyAjaxBase(cob);
            string NewString = "";
            if (isTrue)
            {
                // A change to a member's JF field can change the level name shown. The level is
                // looked up from the new JF value only when the member's DJ is 0, and '会员' is used
                // when no level matches.
                if (cob.Tname == "TMember" && cob.Cname == "JF")
                { 
                    int DjId = SSF_MemberManager.GetSSF_MemberById(cob.Id).DJ;
                    if (DjId == 0)
                    {
                        SSF_MemberDJ dj = SSF_MemberDJManager.GetDJByJF(Convert.ToInt64(cob.OnlyValue));
                        NewString = dj != null ? dj.DJName : "会员";
                    }
                }
            }
            // The result is the bool text plus an optional suffix, for example 'True:会员', or just
            // 'True' or 'False'.
            return isTrue + (NewString != "" ? ":" + NewString : NewString);
        }
        #endregion

        #region 删除基础表

        /// <summary>
        /// 删除不知道的数据由客户端选择删除
        /// Tname  代表删除的表名
        /// </summary>
        /// <returns></returns>
        public static List<Dictionary<string, object>> AjaxDelBase(List<int> Bid, string Tname, int pageindex, int ProPageCount, string oCon, string pageToolCondition)
        {
            // i is the row offset of the current page: pageindex 2 with ProPageCount 10 gives 20.
            int i = pageindex * ProPageCount;
            List<Dictionary<string, object>> listBase = new List<Dictionary<string, object>>();
            //在删除之前都判断表中有没有数据如果有则直接删除
            string orderby = DBHelper.sqledition != "" && DBHelper.sqledition == "2005" ? OB(Tname) : "Order by Id";
            // Both the literal text 'null' and an empty string mean no filter.
            string condition = oCon == "null" || oCon == "" ? "" : AjaxDelconTMBase(Tname, oCon);
            foreach (int id in Bid)
            {
                // Each Id is sent on its own with the same offset, order and filter. Empty
                // dictionaries are dropped, so the list can be shorter than Bid.
                Dictionary<string, object> dic = DALAjaxLogic.AjaxDelBase(id, Tname, i, orderby, condition, pageToolCondition);
                //如果是空的则说明没有数据
                if (dic.Count > 0)
                {
                    listBase.Add(dic);
                }
            }
            return listBase;
        }

        /// <summary>
        /// 根据条件获取总页数
        /// </summary>
        /// <param name="Tname"></param>
        /// <param name="oCon"></param>
        /// <returns></returns>
        public static int ListPageCount(string Tname, string oCon, int pageBaseCount)
        {
            //删除条件
            string condition = oCon == "null" || oCon == "" ? "" : AjaxDelconTMBase(Tname, oCon);
            // The value is divided by the page size below, so it is used as a row count.
            int totalpagecount = DALAjaxLogic.getPageCount(Tname, "", condition);
            // Ceiling division: 25 rows at 10 per page gives 2 + 1 = 3, and 20 rows gives 2.
            // pageBaseCount must not be 0.
            return totalpagecount / pageBaseCount + (totalpagecount % pageBaseCount == 0 ? 0 : 1);
        }

        /// <summary>
        /// 根据
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string  OB(string name)
        {
            // The match ignores case: 'tssf_member' orders by RegDate, and every other table
            // orders by Id.
            return name.ToUpper() == "TSSF_MEMBER" ? "Order by RegDate" : "Order by Id";
        }
        #endregion

        #region 通过菜单获取登陆的会员的管理权限
        /// <summary>
        /// 通过菜单获取登陆的会员的管理权限
        /// </summary>
        /// <param name="menuname">菜单名</param>
        /// <returns>权限名，用逗号分割</returns>
        public static string GetAdminMessage(string menuname)
        {
            // The AdminId value in the Admin cookie identifies the logged-in admin. When the
            // cookie is absent, the response is redirected to the login page.
            HttpCookie cookie = HttpContext.Current.Request.Cookies["Admin"];
            if (cookie == null)//未登录后台
            {
                HttpContext.Current.Response.Redirect("/Admin/Login.aspx");
            }
            string AdminId = cookie.Values["AdminId"].ToString();
            SSF_Admin admin = SSF_AdminManager.GetSSF_AdminByAdminId(AdminId);
            string strHtml = "";
            // The admin's Limits string, the menu name and 'm' select the menu entries, whose
            // LeftBodyMenuName values are joined with commas.
            foreach (SSF_Menu sm in SSF_MenuManager.getBodyFooterMenuList(admin.Limits, menuname, "m"))
            {
                //第一位是查看，第二位是添加，第三位是修改，第四位是删除,第五个是审核，第六个是导出
                strHtml += sm.LeftBodyMenuName + ",";
            }
            // Removes the trailing comma: entries 查看 and 添加 give '查看,添加'. With no entries the
            // result is an empty string.
            return strHtml == "" ? strHtml : strHtml.Substring(0, strHtml.Length - 1);
        } 
        
        #endregion
        #region 编辑统一方法

        /// <summary>
        /// 基本的属性的修改方法 val源数据的值  Tname－－－基本表的名称
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string AjaxRPEditBase(string RPparams, string Tname,int Id)
        {
             // RPparams is a comma-separated list of 'name:value' pairs, such as 'Name:a,Age:3',
             // so a value cannot contain a comma.
             List<string> Listparam = new List<string>(RPparams.Split(','));
             string BName = "";
             string BValue = "";
             SplitNameValuePairs(Listparam, ref BName, ref BValue);
             // Splits again into parallel lists: 'Name,Age' and 'a,3' become [Name, Age] and [a,
             // 3]. The DAL matches them by index when it updates row Id.
             List<string> NameParam = new List<string>(BName.Split(','));
             List<string> ValueParam = new List<string>(BValue.Split(','));
           return DALAjaxLogic.AjaxRPEditBase(NameParam, ValueParam, Tname,Id);
        }

        /// <summary>
        /// Adds each non-empty pair's name and value to BName and BValue, each followed by a comma,
        /// then cuts the last comma. Splitting with a count of 2 keeps later colons in the value,
        /// so 'Time:10:30' gives name 'Time' and value '10:30'. A pair with no colon throws
        /// ArgumentException. At least one non-empty pair is required; otherwise Substring(0, -1)
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static void SplitNameValuePairs(List<string> pairs, ref string BName, ref string BValue)
        {
            foreach (string pair in pairs)
            {
                if (pair != "")
                {
                    string[] kv = pair.Split(new char[] { ':' }, 2);
                    if (kv.Length < 2)
                    {
                        throw new ArgumentException("参数格式不正确");
                    }
                    BName += kv[0] + ",";
                    BValue += kv[1] + ",";
                }
            }
            BName = BName.Substring(0, BName.Length - 1);
            BValue = BValue.Substring(0, BValue.Length - 1);
        }
        #endregion
        #region 增加统一方法
        /// <summary>
        /// 增加方法
        /// </summary>
        /// <returns></returns>
        public static List<Dictionary<string, object>> AjaxRPAddBase(string RPparams, string Tname)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            List<string> Listparam = new List<string>(RPparams.Split(','));
            string BName = "";
            string BValue = "";
             SplitNameValuePairs(Listparam, ref BName, ref BValue);
             // Names and values go to the DAL as comma-joined strings. A non-empty returned
             // dictionary becomes the only list item; otherwise the list is empty.
             Dictionary<string, object> dic2 = DALAjaxLogic.AjaxRPAddBase(BName, BValue, Tname);
             if (dic2.Count > 0)
             {
                 list.Add(dic2);
             }
             return list;
        }
        #endregion

        /// <summary>
        /// 修改统一方法　//Oname判断是否返回对象,如果不传Oname则返回是否成功
        /// </summary>
        /// <param name="Id">多个ID</param>
        /// <param name="val">多个值与ID一致（不包含cname=）</param>
        /// <param name="Tname">表名</param>
        /// <param name="Oname">判断是否返回对象</param>
        /// <returns></returns>
        public static string AjaxChangeBase(List<int> Id, List<string> val, string Tname, string Oname)
        {
            return DALAjaxLogic.AjaxChangeBase(Id, val, Tname, Oname);
        }
        /// <summary>
        /// 根据条件删除
        /// </summary>
        /// <param name="Tname"></param>
        /// <param name="oCon"></param>
        /// <returns></returns>
        public static string AjaxDelconTMBase(string Tname, string oCon)
        {
            string condition = "";
            string code;
            // Each table expects a fixed number of comma-separated fields in oCon. TMember takes
            // six with an integer second field, TPayOnline and TPopularize take four, TLoginLog
            // takes four with an integer second field, and VProductView takes ten. Too few fields
            // throw IndexOutOfRangeException, and an unknown table gives an empty condition.
            switch (Tname)
            {
                case "TMember"://会员
                    condition = BLLCreateCondition.GetMembersBy(oCon.Split(',')[0], Convert.ToInt32(oCon.Split(',')[1]), oCon.Split(',')[2], oCon.Split(',')[3], oCon.Split(',')[4], oCon.Split(',')[5]);
                    break;
                case "TPayOnline"://充值
                    condition =  DALTELIX.DAL.SSF_PayOnlineService.SpoLTool(oCon.Split(',')[0],oCon.Split(',')[1],oCon.Split(',')[2],oCon.Split(',')[3]);
                    break;
                case "TPopularize":
                    condition = DALTELIX.DAL.SSF_PopularizeService.PlbyTool(oCon.Split(',')[0], oCon.Split(',')[1], oCon.Split(',')[2], oCon.Split(',')[3]);
                    break;
                case "TLoginLog":
                    condition = DALTELIX.DAL.SSF_LoginLogService.GLBTTool(oCon.Split(',')[0], Convert.ToInt32(oCon.Split(',')[1]), oCon.Split(',')[2], oCon.Split(',')[3]);
                    break;
                case "VProductView":
                    code = "";
                    // Field 9 is a class id, where '0' or empty means no class filter. Otherwise
                    // GetClassList expands it into the code passed to ProListCondition along with
                    // fields 0–8.
                    if (oCon.Split(',')[9] != "0" && oCon.Split(',')[9] != "")
                    {
                        code = SSF_ProductManager.GetClassList(Convert.ToInt32(oCon.Split(',')[9]), oCon.Split(',')[9]);
                    }
                    //获取所有后台模型操作类型设置并调用筛选获取List
                    condition = DALTELIX.DAL.SSF_ProductService.ProListCondition(oCon.Split(',')[0], oCon.Split(',')[1], oCon.Split(',')[2], oCon.Split(',')[3], oCon.Split(',')[4], oCon.Split(',')[5], oCon.Split(',')[6], oCon.Split(',')[7], oCon.Split(',')[8], code);
                    break;
            }
            return condition;
        }
    }
}
