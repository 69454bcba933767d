/*
 * Page base class with helpers that turn advertisement fields into HTML for a listing. GetLink
 * returns the link or a red placeholder, GetImg returns a hover icon tied to a row number, and
 * getpic returns the large-picture markup.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Web;


namespace DALTELIX.PageClass
{
    public class ClaLeftGgPublic : System.Web.UI.Page
    {
        public string GetLink(string str)
        {
            // A null or empty link shows a red "no link" span; any other value is returned as
            // given, without escaping.
            if (str == "" || str == null)
            {
                return "<span class=red>暂无链接</span>";
            }
            else
            {
                return str;
            }
        }
        public string GetImg(string str, int num)
        {
            // "0" counts as no image, the same as null or empty.
            if (str == "" || str == null || str=="0")
            {
                return "<span class=red>暂无广告</span>";
            }
            else
            {
                // num goes into the openimg and closeimg calls, so it must match the index the
                // page's script uses for that picture; num 3, for example, yields openimg(3) and
                // closeimg(3).
                return "<img src='../Images/image.gif' alt='查看图片' onmouseover='openimg(" + num + ")' onmouseout='closeimg(" + num + ")' />";
            }
        }
        public string getpic(string str)
        {
            // The size is fixed at 300 by 300 with a fixed alt text, and the markup comes from
            // MakePublicManager.GetBigPicOk.
            return MakePublicManager.GetBigPicOk(str, "300", "300", "广告图片", "").ToString();
        }
    }
}
