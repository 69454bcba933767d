/*
 * Returns the relative path of a status icon for payment methods: the wrong icon for "0" and the
 * right icon for any other value.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 支付方式管理页面 -用来连接后台
    /// </summary>
    public class PayTypePublic : System.Web.UI.Page
    {

        public string GetIsShow(string show)
        {
            if (show == "0")
            {
                return "../Images/wrong.gif";
            }
            else
            {
                return "../Images/right.gif";
            }

        }

    }
}
