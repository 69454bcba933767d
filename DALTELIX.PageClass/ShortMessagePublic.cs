/*
 * Shows enabled only when the SSF_StarStateManager existence check for the numeric id returns 1,
 * and disabled otherwise.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 小心情列表管理员页面-用来连接后台
    /// </summary>
    public class ShortMessagePublic : System.Web.UI.Page
    {
        public string getState(string id)
        {
            if (DALTELIX.BLL.SSF_StarStateManager.GetExistSSF_StarStatesById(Convert.ToInt32(id)) == 1)
            {
                return "启用";
            }
            else
                return "禁用";
        }
    }
}
