using System;
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
using DALTELIX.WEB;
using System.Web.UI.HtmlControls;

public partial class _Default : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SSF_TempleteParamter p = new SSF_TempleteParamter();
            p.Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            if (p.Scf.IsClose == 1)
            {
                Response.Redirect("Close.aspx");
                return;
            }
            UpdateModel();
            if (p.Scf != null)
            {
               p. FG = p.Scf.Model.ToString().Trim();
               System.Collections.Generic.List<string> blocks;
               string template = PublicMethodClass.GetModelBorder(p.FG, (int)PublicMethodClass.PageType.IndexPage, out blocks);
                string Html = NVelocityEncapsulation.writerThisPage(template, MakePageRoot.GetDefaultVelocityContext(p, blocks)) + CopyrightUpdate.PageASK;
                Response.Write(Html);
            }
            else
            {
                Response.Write("<script>alert('系统配置不正确！');</script>");
            }
            SetReUserId();
        }
    }

    /// <summary>
    /// 设置推荐人
    /// </summary>
    protected void SetReUserId()
    {
        if (Request.QueryString["ReUserId"] != null)
        {
            string ReUserId = Request.QueryString["ReUserId"].ToString();
            SSF_Member ObjModel = SSF_MemberManager.GetSSF_MemberByUserId(ReUserId);
            if (ObjModel != null && ObjModel.Id != 0)
            {
                System.Web.HttpCookie cookie = new System.Web.HttpCookie("Recommend");
                cookie.Values.Add("ReUserId", Request.QueryString["ReUserId"].ToString());
                Response.AppendCookie(cookie);
            }
            else
            {
                Response.Write("<script>alert('此推荐人不存在!');location.href='Default.aspx';</script>");
            }
        }
    }
    protected void UpdateModel()
    {
        if (Request.Cookies["Admin"] != null && Request.QueryString["Model"] != null && Request.QueryString["Model"].ToString() != "")
        {
            int Model = Convert.ToInt32(Request.QueryString["Model"].ToString());
            SSF_Config Scf = SSF_ConfigManager.GetSSF_ConfigById(1);
            Scf.Model = Model;
            SSF_ConfigManager.ModifySSF_Config(Scf);
        }
       
    }
}
