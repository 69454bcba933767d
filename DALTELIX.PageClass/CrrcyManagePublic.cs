/*
 * Looks up a currency by its numeric id through SSF_CrrcyManager and returns its name or number,
 * and maps a "1" default flag to yes and anything else to no.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 币别设置 - 用来连接后台
    /// </summary>
    public class CrrcyManagePublic : System.Web.UI.Page
    {
        public string GetCrrcyName(string crrcyId)
        {
            // An empty id returns an empty string without a lookup; any other id must parse as
            // Int32 for Convert.ToInt32 to succeed.
            if (crrcyId!="")
            {
                return DALTELIX.BLL.SSF_CrrcyManager.GetSSF_CrrcyById(Convert.ToInt32(crrcyId)).CrrcyName;
            }
            else return "";
        }
        public string GetCrrcyNum(string crrcyId)
        {
            if (crrcyId != "")
            {
                return DALTELIX.BLL.SSF_CrrcyManager.GetSSF_CrrcyById(Convert.ToInt32(crrcyId)).CrrcyNum;
            }
            else return "";
        }
        public string GetDefault(string ists)
        {
            if (ists=="1")
            {
                return "是";
            }
            else
                return "否";
        }
    }
}
