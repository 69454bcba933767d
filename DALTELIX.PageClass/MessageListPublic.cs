/*
 * Maps review codes for the message list pages: 0, 1 and 2 give unhandled, approved and rejected,
 * and any other value an error label.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    public class MessageListPublic : System.Web.UI.Page
    {
        public string GetPass(string pass)
        {
            if (pass == "0")
                return "未处理";
            else if (pass == "1")
                return "通过审核";
            else if (pass == "2")
                return "未通过审核";
            else
                return "错误";
        }
    }
}
