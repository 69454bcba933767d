/*
 * Manages the admin navigation bar list and a checkbox that adds or removes one entry per
 * top-level product class. The first GET needs a referrer, and then either sends a resize script
 * or, when a pageIndex parameter is present, binds the list through GetUnit. Toggling cbDR writes
 * to or deletes from the navigation bar store through SSF_NavigateBarManager, then calls GetUnit
 * again so the repeater and checkbox show the stored data.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.PageClass;
using System.Web.SessionState;
using DALTELIX.BLL;

public class Admin_alvedor_System_NavigateBar : NavigateBarPublic, IRequiresSessionState
{
    protected HtmlHead Head1;
    protected HiddenField HidPSPC;
    protected HiddenField hidOtherContrl;
    protected CheckBox cbDR;
    protected Repeater rptNavigateBar;
    protected HtmlForm form1;

    protected DefaultProfile Profile
    {
        get
        {
            return (DefaultProfile)Context.Profile;
        }
    }

    protected HttpApplication ApplicationInstance
    {
        get
        {
            return Context.ApplicationInstance;
        }
    }
    
    #region 事件

    /// <summary>
    /// 页面初始化事件
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this block, so the cbDR handler does its own rebinding.
        if (!Page.IsPostBack)
        {
            //检查页面请求是否合法
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            if (Request["pageIndex"] == null)
            {
                // The admin message is passed only while hidOtherContrl is empty; the next line
                // then sets it to "p".
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("系统管理") : "") + "','NavigateBar');</script>");
                hidOtherContrl.Value = "p";
            }
            else
            {
                GetUnit();
            }
        }
    }

    /// <summary>
    /// Binds every navigation bar entry, then ticks cbDR if any top-level class (parent 0) has an
    /// entry with the same name; it never clears the tick.
    /// </summary>
    protected void GetUnit()
    {

        rptNavigateBar.DataSource = SSF_NavigateBarManager.GetAllSSF_NavigateBars();
        rptNavigateBar.DataBind();

        List<SSF_ProClass> fir = SSF_ProClassManager.GetFirSSF_ProClass(0) as List<SSF_ProClass>;
        if (fir.Count > 0)
        {
            foreach (SSF_ProClass modelFir in fir)
            {
                // Classes are matched to entries by name, not by id.
                SSF_NavigateBar model = SSF_NavigateBarManager.GetSSF_NavigateBarByName(modelFir.ClassName);
                if (model != null && model.Id != 0)
                {
                    cbDR.Checked = true;
                }
            }
        }
    }

    protected void cbDR_CheckedChanged(object sender, EventArgs e)
    {
        if (cbDR.Checked)
        {
            List<SSF_ProClass> fir = SSF_ProClassManager.GetFirSSF_ProClass(0) as List<SSF_ProClass>;
            if (fir.Count > 0)
            {
                // Entries go after the current highest order, so with a maximum of 7 and three
                // classes they get 8, 9 and 10.
                int maxOrderId = SSF_NavigateBarManager.getMaxOrderId();
                foreach (SSF_ProClass modelFir in fir)
                {
                    SSF_NavigateBar model = new SSF_NavigateBar();
                    model.NavigateName = modelFir.ClassName;
                    model.NavigateUrl = "/Pattern_1/Class/Class.aspx?ClassId=" + modelFir.Id;
                    model.IsEdit = 2; 
                    model.IsShow = 1; 
                    model.OrderId = maxOrderId + 1;
                    maxOrderId= model.OrderId;
                    SSF_NavigateBarManager.AddSSF_NavigateBar(model);
                }
                GetUnit();
            }
        }
        else
        {
            List<SSF_ProClass> fir = SSF_ProClassManager.GetFirSSF_ProClass(0) as List<SSF_ProClass>;
            if (fir.Count > 0)
            {
                foreach (SSF_ProClass modelFir in fir)
                {
                    // Finds each entry by class name, so only entries whose name equals a class
                    // name are deleted.
                    SSF_NavigateBar model = SSF_NavigateBarManager.GetSSF_NavigateBarByName(modelFir.ClassName);
                    if (model != null && model.Id != 0)
                    {
                        SSF_NavigateBarManager.DeleteSSF_NavigateBarById(model.Id);
                    }
                }
                GetUnit();
            }
        }
    }

    #endregion
}
