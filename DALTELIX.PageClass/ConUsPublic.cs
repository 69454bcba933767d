/*
 * Maps the stored contact-type code to a display label for the online-contact admin pages, with
 * any code other than "1" or "2", including null, falling to the third label.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 在线联系管理页面 -用来连接后台
    /// </summary>
    public class ConUsPublic : System.Web.UI.Page
    {
        public string GetCTType(string type)
        {
            if (type=="1")
            {
                return "QQ";
            }
            else if (type=="2")
            {
                return "MSN";
            }
            else
                return "旺旺";
        }
    }
}
