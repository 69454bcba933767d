/*
 * Prefers pass, falls back to unpass when pass is empty, and shows a none-yet label when both are
 * empty; a null pass is returned as is.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 免费报价系统类
    /// </summary>
    public class SourceMassagePublic : System.Web.UI.Page
    {
        public string GetPass(string pass, string unpass)
        {
            if (pass == "" && unpass != "")
            {
                return unpass;
            }else if(pass=="" && unpass=="")
            {
                return "暂无";
            }
            else
            {
                return pass;
            }
        }
    }
}
