/*
 * Resolves a help type id to its type name through SSF_HelpTypeManager, treating "" and "0" as not
 * chosen, for the help list admin pages.
 */
using System;
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 帮助列表管理员页面页面-用来连接后台
    /// </summary>
    public class HelpListPublic : System.Web.UI.Page
    {
        public string GetHelpType(string type)
        {
            if (type != "" && type != "0")
            {
                return DALTELIX.BLL.SSF_HelpTypeManager.GetSSF_HelpTypeById(Convert.ToInt32(type)).TypeName;
            }
            else
                return "未选择";
        }
    }
}
