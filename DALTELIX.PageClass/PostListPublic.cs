/*
 * Page base class whose helper picks a cross or tick icon path from a show flag.
 */
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    public class PostListPublic : System.Web.UI.Page
    {
        #region 是否显示
        /// <summary>
        /// 是否显示图片
        /// </summary>
        /// <param name="show">0 不显示 1显示</param>
        /// <returns></returns>
        public string GetIsShow(string show)
        {
            // Only "0" gives the cross icon; any other value, including empty, gives the tick. The
            // paths assume the page sits one level below the Images folder.
            if (show == "0")
            {
                return "../Images/wrong.gif";
            }
            else
            {
                return "../Images/right.gif";
            }
        }
        #endregion
    }
}
