/*
 * Looks up a news type by id and returns its TypeName in an SSF_GetValue; when no type matches,
 * INeedValue is left unset. The lookup is made a second time to read the name.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;

namespace DALTELIX.TemplateCommon
{
    internal static class NewPage
    {
        /// <summary>
        /// 方法：获得新闻的类别
        /// </summary>
        /// <param name="NewsTypeId">新闻类别ID</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetNewsName(int NewsTypeId)
        {
            SSF_GetValue newsName = new SSF_GetValue();
            SSF_NewsType nt = SSF_NewsTypeManager.GetSSF_NewsTypeById(NewsTypeId);
            if (nt != null)
            {
                newsName.INeedValue = SSF_NewsTypeManager.GetSSF_NewsTypeById(NewsTypeId).TypeName;
            }
            return newsName;
        }
    }
}
