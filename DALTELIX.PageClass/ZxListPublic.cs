/*
 * Labels consultation records: GetVerify and GetReplay each treat only "1" as the positive label,
 * so null, empty and any other code read as unreviewed or no.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 咨询记录管理管理员页面-用来连接后台
    /// </summary>
    public class ZxListPublic : System.Web.UI.Page
    {
        public string GetVerify(string verify)
        {
            if (verify == "1")
            {
                return "已审核";
            }
            else
                return "未审核";
        }
        public string GetReplay(string reply)
        {
            if (reply == "1")
            {
                return "是";
            }
            else
                return "否";
        }
    }
}
