/*
 * Feeds the help pages: getHelpList puts all help types into a Velocity context, and
 * GetHelpdetails packs one help entry's content, title and map path into a template value object.
 */
using System.Collections.Generic;
using System.Web;
using NVelocity;
using DALTELIX.BLL;
using DALTELIX.Models;

namespace DALTELIX.TemplateCommon
{
    internal static class HelpListPage
    {
        public static VelocityContext getHelpList(VelocityContext vcp)
        {
            vcp.Put("helpTypeList", SSF_HelpTypeManager.GetAllSSF_HelpTypes() as List<SSF_HelpType>);
            return vcp;
        }
        public static SSF_TempleteGeValue GetHelpdetails(int helpId) {
            SSF_GetHelpValues value = new SSF_GetHelpValues();
            SSF_Help help = SSF_HelpManager.GetSSF_HelpById(helpId);
            // Entry 1 is the fallback when the id is 0 or no entry exists; the lookup for the
            // given id still runs first.
            if (help == null || helpId == 0)
            {
                help = SSF_HelpManager.GetSSF_HelpById(1);
            }
            value.INeedValue.HelpContent = help.HelpContent;
            value.INeedValue.HelpTitle = help.Title;
            value.INeedValue.MapPath = TemplateUse.GetHelpMapPath(help);
            return value;
        }
    }
}
