/*
 * Returns a relative image path for a show flag, so a page can display a wrong or right icon.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace DALTELIX.PageClass
{
    public class NavigateBarPublic : System.Web.UI.Page
    {
        public string GetIsShow(string isShow)
        {
            // Only the exact string "0" selects the wrong icon; null, empty or any other value
            // gets the right icon.
            if (isShow == "0")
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
