/*
 * Moves the products of one product class into another, with both classes picked through cascading
 * chains of list boxes: a source chain in UpdatePanel1 and a target chain in UpdatePanel2. Each
 * chain is an ArrayList of ListBox controls kept in session under "cons" and "cons1", so the
 * dynamically created boxes can be put back into their panels on every postback. Picking a class
 * calls GetProClass or GetProClass1. These drop the boxes deeper than the changed one and append a
 * box listing the picked class's children. ImageButton1_Click reads the deepest selection in each
 * chain and rewrites the ClassId of the source class's products.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Collections;
using System.Web.Caching;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Product_ProClassProMove : System.Web.UI.Page, IRequiresSessionState
{
protected HtmlHead Head1;
protected ScriptManager up;
protected HiddenField HidPSPC;
protected HiddenField hidOtherContrl;
protected UpdatePanel UpdatePanel1;
protected UpdatePanel UpdatePanel2;
protected ImageButton ImageButton1;
protected HiddenField hfMessage;
protected HtmlForm form1;
protected DefaultProfile Profile
{
get { return (DefaultProfile)Context.Profile; }
}
protected HttpApplication ApplicationInstance
{
get { return Context.ApplicationInstance; }
}
protected void Page_Load(object sender, EventArgs e)
{
    // On a first request with no referrer the page redirects. Without pageIndex it only registers
    // the resize script, so the chains are built only on a request that carries pageIndex.
    if (!Page.IsPostBack)
    {
        if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); return; }
        if (Request["pageIndex"] == null)//只判断分页
        {

            Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("商品管理") : "") + "','ProClassProMove');</script>");
            hidOtherContrl.Value = "p";
            return;
        }

        // Clearing the session entry first makes GetProClass start a new list instead of trimming
        // one left over from an earlier visit.
        Session["cons"] = null;
        this.GetProClass(0, 0);

        Session["cons1"] = null;
        // The target chain's box IDs start at 101 (100 + 1) while the source chain's start at 1,
        // so the two chains never share an ID, and GetProClass1 compares IDs on that numbering.
        this.GetProClass1(0, 100);
    

    }
    else
    {
        // The page does not recreate dynamic boxes itself, so they are re-added from session and
        // their handlers re-attached here, before postback events are raised; without this, no
        // SelectedIndexChanged would fire.
        if (Session["cons"] != null)
        {
            ArrayList list = (ArrayList)Session["cons"];
            this.UpdatePanel1.ContentTemplateContainer.Controls.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                ListBox lb = (ListBox)list[i];
                lb.SelectedIndexChanged += this.ProClass_SelectedIndexChanged;
                this.UpdatePanel1.ContentTemplateContainer.Controls.Add(lb);
            }
        }
        if (Session["cons1"] != null)
        {
            ArrayList list = (ArrayList)Session["cons1"];
            this.UpdatePanel2.ContentTemplateContainer.Controls.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                ListBox lb = (ListBox)list[i];
                lb.SelectedIndexChanged += this.ProClass_SelectedIndexChanged1;
                this.UpdatePanel2.ContentTemplateContainer.Controls.Add(lb);
            }
        }
    }
}
// The list boxes live on in session and Mono's Dispose, unlike .NET's, keeps their handlers: each page
// drops its own, or a later change would run the handler of every earlier page as well.
protected void Page_Unload(object sender, EventArgs e)
{
    foreach (ListBox lb in this.UpdatePanel1.ContentTemplateContainer.Controls) lb.SelectedIndexChanged -= this.ProClass_SelectedIndexChanged;
    foreach (ListBox lb in this.UpdatePanel2.ContentTemplateContainer.Controls) lb.SelectedIndexChanged -= this.ProClass_SelectedIndexChanged1;
}
/// <summary>
/// With id 0 the box lists all classes; otherwise it lists the classes GetFirSSF_ProClass returns
/// for id. CurID is the ID of the box that changed. For example, with boxes 1, 2 and 3 and a change
/// in box 1, boxes 2 and 3 are removed and the new box gets ID 2.
/// </summary>
protected void GetProClass(int id, int CurID)
{
    List<SSF_ProClass> list = null;
    if (id == 0)
    {
        list = SSF_ProClassManager.GetAllSSF_ProClasses() as List<SSF_ProClass>;
    }
    else
    {
        list = SSF_ProClassManager.GetFirSSF_ProClass(id) as List<SSF_ProClass>;
    }
    ArrayList alist = null;
    if (Session["cons"] == null)
    {
        alist = new ArrayList();
    }
    else
    {
        alist = ((ArrayList)Session["cons"]);

        for (int i = 0; i < alist.Count; i++)
        {
            ListBox lb = (ListBox)alist[i];
            int curid = Convert.ToInt32(lb.ID);
            if (curid > CurID)
            {

                // Stepping i back before the removal keeps the loop on the same slot, which now
                // holds the next item after the list shifts down.
                i--;
                alist.Remove(lb);
                this.UpdatePanel1.ContentTemplateContainer.Controls.Remove(lb);
            }
        }
    }
    // If the picked class has no children, no box is added and the chain ends at the changed box;
    // the trimmed list is the same object already held in session.
    if (list.Count > 0)
    {
        ListBox conn = new ListBox();
        CurID++;
        conn.ID = CurID.ToString();
        conn.Rows = 6;
        conn.AutoPostBack = true;
        conn.SelectedIndexChanged += this.ProClass_SelectedIndexChanged;
        conn.DataSource = list;
        conn.DataTextField = "ClassName";
        conn.DataValueField = "Id";
        conn.DataBind();
        alist.Add(conn);
        this.UpdatePanel1.ContentTemplateContainer.Controls.Add(conn);
        Session["cons"] = alist;

    }

}
/// <summary>
/// Rebuilds the source chain below the box whose selection changed, using the picked class Id as
/// the parent.
/// </summary>
protected void ProClass_SelectedIndexChanged(object sender, EventArgs e)
{


    ListBox lb = (ListBox)sender;
    int curid = Convert.ToInt32(lb.SelectedValue);

    this.GetProClass(curid, Convert.ToInt32(lb.ID));
    int lastID = 0;
    foreach (ListBox item in this.UpdatePanel1.ContentTemplateContainer.Controls)
    {
        if (item.SelectedValue != "")
        {
            lastID = Convert.ToInt32(item.SelectedValue);
        }
    }

}
/// <summary>
/// Same steps as GetProClass, but for the target chain in UpdatePanel2 and session "cons1", with
/// IDs numbered from 101.
/// </summary>
protected void GetProClass1(int id, int CurID)
{
    List<SSF_ProClass> list = null;
    if (id == 0)
    {
        list = SSF_ProClassManager.GetAllSSF_ProClasses() as List<SSF_ProClass>;

       
    }
    else
    {
        list = SSF_ProClassManager.GetFirSSF_ProClass(id) as List<SSF_ProClass>;

    }
    ArrayList alist = null;
    if (Session["cons1"] == null)
    {
        alist = new ArrayList();
    }
    else
    {
        alist = ((ArrayList)Session["cons1"]);

        for (int i = 0; i < alist.Count; i++)
        {
            ListBox lb = (ListBox)alist[i];
            int curid = Convert.ToInt32(lb.ID);
            if (curid > CurID)
            {

                i--;
                alist.Remove(lb);
                this.UpdatePanel2.ContentTemplateContainer.Controls.Remove(lb);
            }
        }
    }
    if (list.Count > 0)
    {
        ListBox conn = new ListBox();
        CurID++;
        conn.ID = CurID.ToString();
        conn.Rows = 6;
        conn.AutoPostBack = true;
        conn.SelectedIndexChanged += this.ProClass_SelectedIndexChanged1;
        conn.DataSource = list;
        conn.DataTextField = "ClassName";
        conn.DataValueField = "Id";
        conn.DataBind();
        alist.Add(conn);
        this.UpdatePanel2.ContentTemplateContainer.Controls.Add(conn);
        Session["cons1"] = alist;

    }

}
/// <summary>
/// Rebuilds the target chain below the changed box, using the picked class Id as the parent.
/// </summary>
protected void ProClass_SelectedIndexChanged1(object sender, EventArgs e)
{


    ListBox lb = (ListBox)sender;
    int curid = Convert.ToInt32(lb.SelectedValue);

    this.GetProClass1(curid, Convert.ToInt32(lb.ID));
    int lastID = 0;
    foreach (ListBox item in this.UpdatePanel2.ContentTemplateContainer.Controls)
    {
        if (item.SelectedValue != "")
        {
            lastID = Convert.ToInt32(item.SelectedValue);
        }
    }

}

/// <summary>
/// Each loop keeps the value of the last box that has a selection, which is the deepest class
/// picked in that chain, or 0 if none is picked.
/// </summary>
protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
{
    int derid = 0;


    foreach (ListBox item in this.UpdatePanel1.ContentTemplateContainer.Controls)
    {
        if (item.SelectedValue != "")
        {
            derid = Convert.ToInt32(item.SelectedValue);
        }
    }
    int drerid = 0;


    foreach (ListBox item in this.UpdatePanel2.ContentTemplateContainer.Controls)
    {
        if (item.SelectedValue != "")
        {
            drerid = Convert.ToInt32(item.SelectedValue);
        }
    }
    // With no target class picked, nothing is changed.
    if (drerid == 0)
    {
        return;
    }
    IList<SSF_Product> List = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(derid);
    // Each product is saved on its own, so hfMessage reflects only the last save, and it stays
    // unchanged when the list is empty.
    foreach (SSF_Product item in List)
    {
        item.ClassId = drerid;
        if (SSF_ProductManager.ModifySSF_Product(item) > 0)
        {
            hfMessage.Value = "images/success.gif,";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
}
