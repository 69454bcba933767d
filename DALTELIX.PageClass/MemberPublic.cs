/*
 * Gives data-bound member list templates helpers that turn stored codes into labels and fetch
 * related figures through business-layer managers. The level name comes from SSF_MemberDJManager,
 * either by the explicit level id or, when that is 0, by the jf value. Totals, order counts and
 * withdrawal status each cost one manager call per row, and address parts are resolved code by
 * code and concatenated. MeListOurput hands a repeater to OtherPublicUse.ListOurput with a fixed
 * table header and footer for export.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 会员管理管理员页面-用来连接后台
    /// </summary>
    public class MemberPublic : System.Web.UI.Page
    {
        /// <summary>
        /// A non-zero dj takes precedence and is looked up directly; only dj 0 falls back to the
        /// jf-based lookup. Both paths return the generic member label when no record is found.
        /// </summary>
        public string GetDJByJF(long jf, int dj)
        {
            if (dj != 0)
            {
                DALTELIX.Models.SSF_MemberDJ model = DALTELIX.BLL.SSF_MemberDJManager.GetSSF_MemberDJById(dj);
                if (model != null)
                {
                    return model.DJName; ;
                }
                else
                    return "会员";
            }
            else
            {
                DALTELIX.Models.SSF_MemberDJ model = DALTELIX.BLL.SSF_MemberDJManager.GetDJByJF(jf);
                if (model != null)
                {
                    return model.DJName; ;
                }
                else
                    return "会员";
            }
        }
        /// <summary>
        /// Overload with the same name but different behaviour: it only reports whether dj is set,
        /// with "0" or "" meaning no.
        /// </summary>
        public string GetDJByJF(string dj)
        {
            if (dj == "0" || dj == "")
            {
                return "否";
            }
            else
                return "是";
        }

        public string GetTC(string userid)
        {
            string sum = DALTELIX.BLL.SSF_TCPopularizeManager.GetPopularizeListByRecommends(userid);
            // The manager returns the sum as text; an empty string shows as 0.00, otherwise the
            // value is reformatted to two decimals, e.g. "12.5" becomes 12.50.
            if (sum != "")
            {
                return Convert.ToDecimal(sum).ToString("0.00");
            }          
            else
                return "0.00";
        }

        /// <summary>
        /// Runs one count query per call, so a list binding issues one per row.
        /// </summary>
        public int GetOrderCount(string uname)
        {
            return DALTELIX.BLL.SSF_OrderFormManager.GetOrderCount(uname);
        }
        public string GetOperateType(string type)
        {
            string strType;
            // 1 is a deduction and 2 an increase; anything else renders &nbsp; so the table cell
            // is not empty.
            if (type == "1")
            {
                strType = "扣除";
            }
            else if (type == "2")
            {
                strType = "增加";
            }
            else
            {
                strType = "&nbsp;";
            }
            return strType;
        }
        public string GetVerifyState(string verify)
        {
            string mystr;
            // The result is HTML: the unreviewed state 0 is wrapped in a red span, and unknown
            // codes give &nbsp;.
            if (verify == "0")
            {
                mystr = "<span style='color:red;'>未审核</span>";
            }
            else if (verify == "1")
            {
                mystr = "审核通过";
            }
            else if (verify == "2")
            {
                mystr = "审核未通过";
            }
            else
            {
                mystr = "&nbsp;";
            }
            return mystr;
        }
        public string GetWthdraw(string userId)
        {
            // Unverified withdrawals are checked first and take priority over history;
            // GetWthdrawList(1, userId) is consulted only when there are none. Both links do
            // nothing themselves (javascript:void(0)) and carry the target page in a custom ahref
            // attribute and the id in edlt with class edlt, so navigation depends on script
            // reading those attributes.
            if (DALTELIX.BLL.SSF_WthdrawManager.GetWthdrawByNoVerify(userId).Count > 0)
            {
                return "<a href='javascript:void(0);' ahref='WthdrawList.aspx?userId=" + userId + "' edlt='" + userId + "' class='edlt'>有新记录</a>";
            }
            else
            {
                if (DALTELIX.BLL.SSF_WthdrawManager.GetWthdrawList(1, userId).Count > 0)
                {
                    return "<a href='javascript:void(0);' ahref='WthdrawList.aspx?userId=" + userId + "' edlt='" + userId + "' class='edlt'>查看记录</a>";
                }
                else
                    return "无记录";
            }
        }
        public string getAddress(string p, string c, string a, string ad)
        {
            string allAdress = "";
            // Each of the province, city and area codes is skipped when "" or "0", otherwise
            // replaced by the name looked up by code; the free-text part ad is skipped only when
            // it is "0". The pieces are joined with no separator, so three codes plus street text
            // give the three names followed directly by the street.
            if (p != "" && p != "0")
            {
                allAdress += DALTELIX.BLL.SSF_ProvinceManager.GetSSF_ProvinceByCode(p).Name;
            }
            if (c != "" && c != "0")
            {
                allAdress += DALTELIX.BLL.SSF_CityManager.GetSSF_CityByCode(c).Name;
            }
            if (a != "" && a != "0")
            {
                allAdress += DALTELIX.BLL.SSF_AreaManager.GetSSF_AreaByCode(a).Name;
            }
            if (ad != "0")
            {
                allAdress += ad;
            }


            return allAdress;
        }

        public string GetSexN(int s)
        { 
           // 0 is private, 1 male, and every other value female.
           return s==0?"保密":s==1?"男":"女";
        }

        public void MeListOurput(System.Web.UI.WebControls.Repeater repeaterName)
        {
            #region
            OtherPublicUse otherPublicUse = new OtherPublicUse();
            // Exports under the name "MemberList"; the header row carries fourteen column titles
            // in export order and the footer closes the row and table.
            otherPublicUse.ListOurput(repeaterName, "MemberList",
                "<html><head><meta http-equiv=Content-Type content=\"text/html; charset=utf-8\"><title>   Copyright by Sample Shop</title></head><body><table border='1'><tr style='border:1px;'><td style='border:1px;'>会员账号</td><td>会员等级</td><td>当前积分</td><td>当前账户余额</td><td>电子信箱</td><td>真实姓名</td><td>性别</td><td>出生日期</td><td>身份证</td><td>固定电话</td><td>手机</td><td>地址</td><td>邮编</td><td>注册时间</td>"
                , "</tr></Table></center></body></html>");
            #endregion
        }
    }
}
