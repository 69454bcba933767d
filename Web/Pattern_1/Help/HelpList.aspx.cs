/*
 * Renders the help list page on first load: reads configuration record 1, redirects when it is
 * marked closed, otherwise fetches a template for the configured model and page type, merges it
 * through NVelocity, and writes the result to the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using NVelocity.App;
using NVelocity;
using NVelocity.Runtime;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using System.Collections.Generic;

public partial class Pattern_1_Help_HelpList : System.Web.UI.Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			SSF_TempleteParamter tp = new SSF_TempleteParamter();
			tp.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
			if (tp.Scf.IsClose == 1)
			{
				// Response.Redirect ends the response by default, so no rendering follows.
				Response.Redirect("/Close.aspx");//已关闭
			}
			tp.FG = tp.Scf.Model.ToString();
			List<string> li = new List<string>();
			// The out list is filled here and passed on to build the template context.
			string border = PublicMethodClass.GetModelBorder(tp.Scf.Model.ToString().Trim(), (int)PublicMethodClass.PageType.HelpListPage, out li);
			Response.Write(NVelocityEncapsulation.writerThisPage(border, MakePageRoot.GetHelpListVelocityContext(tp, li)) + DALTELIX.WEB.CopyrightUpdate.PageASK);
		}
	}
}
