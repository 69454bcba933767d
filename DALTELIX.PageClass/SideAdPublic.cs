/*
 * Loads a home-page ad by id and then its product class by the ad's ClassId, returning the class
 * name, or an empty string when either lookup finds nothing.
 */
using System.Web;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 首页广告管理管理员页面-用来连接后台
    /// </summary>
    public class SideAdPublic : System.Web.UI.Page
    {
        public string GetName(int id)
        {
            DALTELIX.Models.SSF_SideAd model = DALTELIX.BLL.SSF_SideAdManager.GetSSF_SideAdById(id);
            if (model != null)
            {
                DALTELIX.Models.SSF_ProClass ppa = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(model.ClassId);
                if (ppa != null)
                {
                    return ppa.ClassName; ;
                }
                else
                    return "";
            }
            else
                return "";
        }
    }
}
