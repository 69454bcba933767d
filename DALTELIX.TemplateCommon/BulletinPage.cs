/*
 * Puts every brand from SSF_BrandManager into the Velocity context as BrandList, or null if the
 * result isn't a List<SSF_Brand>.
 */
using System.Collections.Generic;
using System.Web;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;

namespace DALTELIX.TemplateCommon
{
    internal static class BulletinPage
    {
        public static VelocityContext getBlandlist(VelocityContext vcp)
        {
            vcp.Put("BrandList", SSF_BrandManager.GetAllSSF_Brands() as List<SSF_Brand>);

            return vcp;
        }
    }
}
