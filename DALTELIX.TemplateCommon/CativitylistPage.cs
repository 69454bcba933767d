/*
 * Reads navigation bar 15 for its NavigateName and puts the activities from
 * GetAllSSF_ActivitiesByIssue, copied into a list, under actList.
 */
using System.Linq;
using System.Web;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;
namespace DALTELIX.TemplateCommon
{
    internal static class CativitylistPage
    {
        public static VelocityContext getActivitylist(VelocityContext vcp)
        {
            SSF_NavigateBar Navigate = SSF_NavigateBarManager.GetSSF_NavigateBarById(15);
            vcp.Put("NavigateName", Navigate.NavigateName);
            vcp.Put("actList" , SSF_ActivityManager.GetAllSSF_ActivitiesByIssue().ToList());

            return vcp;
        }
    }
}
