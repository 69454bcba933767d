/*
 * Page base class for the news list. It labels the pin-to-top flag and turns a category id into
 * its name through the news type manager.
 */
using System;
using System.Data.SqlClient;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
using LANNETRA_NewsType = DALTELIX.Models.SSF_NewsType;
using LANNETRA_NewsTypeManager = DALTELIX.BLL.SSF_NewsTypeManager;

namespace DALTELIX.PageClass
{
    public class NewsPublic:System.Web.UI.Page
    {
        #region 置顶公用方法
        /// <summary>
        /// 置顶公用方法
        /// </summary>
        /// <param name="top"></param>
        /// <returns></returns>
        public string GetToTop(string top)
        {
            // Only "1" counts as pinned; any other value reads as no.
            if (top == "1")
            {
                return "是";
            }
            else
                return "否";
        }
        #endregion

        #region 获得新闻分类
        /// <summary>
        /// 获得新闻分类
        /// </summary>
        /// <param name="type">分类Id</param>
        /// <returns></returns>
        public string GetType(string type)
        {
            // An empty id skips the lookup; null reaches Convert.ToInt32 and becomes 0, and a
            // non-numeric id throws FormatException.
            if (type != "")
            {
                LANNETRA_NewsType model = LANNETRA_NewsTypeManager.GetLANNETRA_NewsTypeById(Convert.ToInt32(type));
                // A missing record and an empty id both fall through to the single "no category"
                // result below.
                if (model != null)
                {
                    return model.TypeName;
                }
            }
            return "无分类";
        }
        #endregion
    }
}
