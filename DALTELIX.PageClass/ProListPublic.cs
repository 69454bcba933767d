/*
 * Turns a product picture path into a 30-pixel thumbnail tag and a "1" flag into a red yes for the
 * product list admin pages.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 商品列表管理员页面-用来连接后台
    /// </summary>
    public class ProListPublic : System.Web.UI.Page
    {
        public string GetImg(string str,int num)
        {
            // null, "" and "0" all count as no picture and give a red span; any other value is
            // inserted into src as given.
            if (str == "" || str == null || str == "0")
            {
                return "<span class=red>无图</span>";
            }
            else
            {
                return "<img src='" + str + "' alt='查看图片'  width='30px' height='30px' />";
            }
        }
        public string Show(string str)
        {
            if (str == "1")
                return "<span class=red>是</span>";
            else
                return "否";
        }
    }
}
