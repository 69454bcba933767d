/*
 * Puts the full brand list into a Velocity context under the key "BrandList" and returns the same
 * context so calls can be chained.
 */
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class BroBrandPage
    {
        public static VelocityContext getBlandlist(VelocityContext vcp)
        {
            vcp.Put("BrandList", SSF_BrandManager.GetAllSSF_Brands() as List<SSF_Brand>);
            return vcp;
        }
    }
}
