/*
 * Edits one department record, chosen by the numeric Id in the query string: its name, its
 * description and a comma-separated list of permission values stored in its Limits field. On the
 * first request ps binds each permission repeater to a menu group and wires the shared
 * ItemDataBound handler, which ticks every item whose value appears in the stored Limits and
 * raises matching group checkboxes. The group checkboxes' CheckedChanged handlers tick or clear
 * every item in their repeaters. On save, ImageButton1_Click joins the values of all ticked items
 * with GetCheckBox and writes them back with the edited text fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Collections.Generic;

public class Admin_alvedor_System_DepartmentManagementEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    /// <summary>
    /// Receives the department name from GetAdmin on first load and is read back, trimmed, on save.
    /// </summary>
    protected TextBox DepartmentNameId;
    protected TextBox Departmentdescription;
    /// <summary>
    /// Group toggle for Repeater1, Repeater3, Repeater4 and Repeater5, set by
    /// CheckBoxnum2_CheckedChanged and raised during binding when any of those items is ticked.
    /// </summary>
    protected CheckBox CheckBoxnum2;
    protected Repeater Repeater1;
    protected Repeater Repeater3;
    protected Repeater Repeater4;
    protected Repeater Repeater5;
    /// <summary>
    /// Group toggle for Repeater2, Repeater31 and Repeater36 in CheckBoxnum_CheckedChanged; the
    /// binding scan raises it from Repeater2 and Repeater31 only.
    /// </summary>
    protected CheckBox CheckBoxnum;
    protected Repeater Repeater2;
    protected Repeater Repeater31;
    protected Repeater Repeater36;
    /// <summary>
    /// Group toggle for Repeater6, Repeater7, Repeater8 and Repeater21.
    /// </summary>
    protected CheckBox CheckBoxnum3;
    protected Repeater Repeater6;
    protected Repeater Repeater7;
    protected Repeater Repeater8;
    protected Repeater Repeater21;
    /// <summary>
    /// Group toggle for Repeater9 through Repeater14; the binding scan never sets it, so it
    /// reflects only what the user or view state gives it.
    /// </summary>
    protected CheckBox CheckBoxnum4;
    protected Repeater Repeater9;
    protected Repeater Repeater10;
    protected Repeater Repeater11;
    protected Repeater Repeater12;
    protected Repeater Repeater13;
    /// <summary>
    /// Group toggle for Repeater15 and Repeater16.
    /// </summary>
    protected CheckBox CheckBoxnum5;
    protected Repeater Repeater15;
    protected Repeater Repeater16;
    protected Repeater Repeater14;
    /// <summary>
    /// Group toggle for Repeater23 and Repeater25 through Repeater30.
    /// </summary>
    protected CheckBox CheckBoxnum8;
    protected Repeater Repeater23;
    protected Repeater Repeater25;
    protected Repeater Repeater26;
    protected Repeater Repeater28;
    protected Repeater Repeater30;
    protected Repeater Repeater35;
    protected Repeater Repeater27;
    protected Repeater Repeater29;
    protected ImageButton ImageButton1;
    /// <summary>
    /// Carries the save outcome as "image path,page" text; on failure the part after the comma is
    /// empty.
    /// </summary>
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no Referer header, such as a typed address, is sent back to the admin
        // default page; Response.Redirect with one argument ends the response, so nothing below
        // runs for it.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }

        // Binding happens only on the first request; on postbacks the repeaters and checkbox
        // states come back from view state, so rebinding here would wipe the user's ticks before
        // the click handlers read them.
        if (!this.Page.IsPostBack)
        {
            GetAdmin();
            // The text fields are filled before ps, but ps does not depend on them; both read the
            // same Id from the query string.
            ps();//菜单添加项
        }
    }


    /// <summary>
    /// Binds 27 repeaters, each to the menu entries of one named group and subgroup, always passing
    /// 1 as the third argument. The handler must be attached before DataBind, because ItemDataBound
    /// fires during DataBind and is what restores the ticks from the stored Limits.
    /// ImageButton1_Click reads back exactly this set of repeaters, so a repeater added here must
    /// also be added there or its ticks will never be saved.
    /// </summary>
    protected void ps()
    {
        this.Repeater1.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "商品管理", 1);
        this.Repeater1.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater1.DataBind();

        this.Repeater2.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "订单管理", 1);
        this.Repeater2.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater2.DataBind();

        this.Repeater3.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "批量管理", 1);
        this.Repeater3.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater3.DataBind();

        this.Repeater4.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "分类品牌", 1);
        this.Repeater4.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater4.DataBind();

        this.Repeater5.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "商品分析统计", 1);
        this.Repeater5.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater5.DataBind();

        this.Repeater6.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员管理", 1);
        this.Repeater6.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater6.DataBind();

        this.Repeater7.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员等级管理", 1);
        this.Repeater7.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater7.DataBind();

        this.Repeater8.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员记录", 1);
        this.Repeater8.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater8.DataBind();

        this.Repeater9.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "信息管理", 1);
        this.Repeater9.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater9.DataBind();

        this.Repeater10.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "反馈信息", 1);
        this.Repeater10.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater10.DataBind();

        this.Repeater11.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "帮助中心", 1);
        this.Repeater11.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater11.DataBind();

        this.Repeater12.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "新闻管理", 1);
        this.Repeater12.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater12.DataBind();

        this.Repeater13.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "评论与咨询", 1);
        this.Repeater13.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater13.DataBind();

        // Repeater14 is bound here, before Repeater21, Repeater15 and Repeater16; the order
        // affects which repeaters already hold items when the group scan in
        // Repeater1_ItemDataBound runs.
        this.Repeater14.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "中国式作弊营销", 1);
        this.Repeater14.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater14.DataBind();

        this.Repeater21.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员统计分析", 1);
        this.Repeater21.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater21.DataBind();

        this.Repeater15.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "促销活动", 1);
        this.Repeater15.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater15.DataBind();

        this.Repeater16.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "礼品卡券", 1);
        this.Repeater16.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater16.DataBind();

        this.Repeater23.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "系统管理", 1);
        this.Repeater23.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater23.DataBind();

        this.Repeater25.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "短信邮件", 1);
        this.Repeater25.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater25.DataBind();

        this.Repeater26.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "模板管理", 1);
        this.Repeater26.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater26.DataBind();

        this.Repeater27.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "数据库管理", 1);
        this.Repeater27.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater27.DataBind();

        this.Repeater28.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "部门管理", 1);
        this.Repeater28.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater28.DataBind();

        this.Repeater29.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "管理员管理", 1);
        this.Repeater29.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater29.DataBind();

        this.Repeater30.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "邮件信息", 1);
        this.Repeater30.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater30.DataBind();

        // Repeater31 and Repeater36 are bound after most other groups, so their own items do not
        // exist yet when earlier repeaters run the group scan.
        this.Repeater31.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "支付配送", 1);
        this.Repeater31.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater31.DataBind();

        this.Repeater35.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "手机短信设置", 1);
        this.Repeater35.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater35.DataBind();

        this.Repeater36.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "销售统计分析", 1);
        this.Repeater36.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
        this.Repeater36.DataBind();

    }
    #region  加载外层大事件

    /// <summary>
    /// Runs once per bound row of every repeater in ps. It ticks CheckBox1 when the trimmed Text of
    /// CheckBox2 equals any trimmed entry of the department's Limits, then sets group toggles for
    /// the repeaters it scans. Example: Limits "A, B" gives entries "A" and " B", so an item whose
    /// CheckBox2 text is "B" is ticked because both sides are trimmed before comparison.
    /// </summary>
    private void Repeater1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e)
    {
        // Header, footer and separator rows carry no CheckBox1 or CheckBox2, so only data rows are
        // handled.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            // GetAdminLimits queries the department again for every row, so the stored Limits are
            // fetched once per bound item rather than once per page.
            IList<string> list = GetList(GetAdminLimits());
            // CheckBox1 is the tick the user sees; CheckBox2's Text holds the permission value
            // that is matched and saved.
            CheckBox chk = (CheckBox)e.Item.FindControl("CheckBox1");//判断钩
            CheckBox txt = (CheckBox)e.Item.FindControl("CheckBox2");//值
            // Several equal entries in Limits each re-tick the same box and rerun the scan; this
            // changes nothing beyond repeated work.
            for (int i = 0; i < list.Count; i++)
            {
                if (txt.Text.Trim().Equals(list[i].Trim()))
                {
                    // A box is only ever set to true here; a box that starts unticked and matches
                    // nothing stays unticked.
                    chk.Checked = true;

                    #region 判断全选
                    // The scan reads whatever items each listed repeater holds at this moment, and
                    // on first load a repeater not yet bound by ps has none. Group toggles are
                    // only raised, never cleared, so once any item in a group is found ticked the
                    // toggle stays on for the rest of binding.
                    foreach (RepeaterItem itemsc in Repeater2.Items)
                    {
                        CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkCategory.Checked)
                        {
                            CheckBoxnum.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsc in Repeater31.Items)
                    {
                        CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkCategory.Checked)
                        {
                            CheckBoxnum.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsc in Repeater1.Items)
                    {
                        CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkCategory.Checked)
                        {
                            CheckBoxnum2.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsc in Repeater3.Items)
                    {
                        CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkgoods.Checked)
                        {
                            CheckBoxnum2.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsc in Repeater4.Items)
                    {
                        CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkgoods.Checked)
                        {
                            CheckBoxnum2.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsc in Repeater5.Items)
                    {
                        CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
                        if (chkgoods.Checked)
                        {
                            CheckBoxnum2.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsm in Repeater6.Items)
                    {
                        CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
                        if (chkMembers.Checked)
                        {
                            CheckBoxnum3.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsm in Repeater7.Items)
                    {
                        CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
                        if (chkMembers.Checked)
                        {
                            CheckBoxnum3.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsm in Repeater8.Items)
                    {
                        CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
                        if (chkMembers.Checked)
                        {
                            CheckBoxnum3.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsm in Repeater21.Items)
                    {
                        CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
                        if (chkMembers.Checked)
                        {
                            CheckBoxnum3.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsg in Repeater15.Items)
                    {
                        CheckBox chkPromotion = (CheckBox)itemsg.FindControl("CheckBox1");
                        if (chkPromotion.Checked)
                        {
                            CheckBoxnum5.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsp in Repeater16.Items)
                    {
                        CheckBox chkPromotion = (CheckBox)itemsp.FindControl("CheckBox1");
                        if (chkPromotion.Checked)
                        {
                            CheckBoxnum5.Checked = true;
                        }
                    }
                    // Repeater23 and Repeater25 through Repeater30 feed CheckBoxnum8; the scan has
                    // no loop for Repeater9 through Repeater14, Repeater35 or Repeater36.
                    foreach (RepeaterItem itemsx in Repeater23.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater25.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater26.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater27.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater28.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater29.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }
                    foreach (RepeaterItem itemsx in Repeater30.Items)
                    {
                        CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
                        if (chkSystem.Checked)
                        {
                            CheckBoxnum8.Checked = true;
                        }
                    }

                    #endregion
                }

            }

        }
    }
    #endregion

    /// <summary>
    /// Fills the two text fields from the department row chosen by the Id query value.
    /// </summary>
    protected void GetAdmin()
    {
        // Convert.ToInt32 turns a missing Id (null) into 0 and throws FormatException on text that
        // is not an integer.
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DepartmentManagement SSF_DepartmentManagement = DepartmentManagementManager.GetSSF_DepartmentManagementId(id);

        DepartmentNameId.Text = SSF_DepartmentManagement.DepartmentName;

        Departmentdescription.Text = SSF_DepartmentManagement.DepartmentDescription;
    }
    //获得权限
    protected string GetAdminLimits()
    {
        // Performs the same Id lookup as GetAdmin and returns only the stored comma-separated
        // Limits, which GetList splits for matching.
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DepartmentManagement SSF_DepartmentManagement = DepartmentManagementManager.GetSSF_DepartmentManagementId(id);
        return SSF_DepartmentManagement.Limits;
    }
    /// <summary>
    /// Saves the edit. It first builds the new Limits from the ticks, then reloads the department
    /// row and overwrites name, description, date and Limits on it, so any other fields keep their
    /// stored values.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

        #region getinfo(菜单项)
        // Each call appends the ticked values of one repeater to the running string, so the saved
        // order follows this call order, not the order used in ps. Example: ticked values "A" in
        // Repeater1 and "C" in Repeater2 give "A,C".
        string str = string.Empty;
        str = GetCheckBox(Repeater1, str);
        str = GetCheckBox(Repeater2, str);
        str = GetCheckBox(Repeater3, str);
        str = GetCheckBox(Repeater4, str);
        str = GetCheckBox(Repeater5, str);
        str = GetCheckBox(Repeater6, str);
        str = GetCheckBox(Repeater7, str);
        str = GetCheckBox(Repeater8, str);
        str = GetCheckBox(Repeater9, str);
        str = GetCheckBox(Repeater10, str);
        str = GetCheckBox(Repeater11, str);
        str = GetCheckBox(Repeater12, str);
        str = GetCheckBox(Repeater13, str);
        str = GetCheckBox(Repeater14, str);
        str = GetCheckBox(Repeater15, str);
        str = GetCheckBox(Repeater16, str);
        str = GetCheckBox(Repeater21, str);
        str = GetCheckBox(Repeater23, str);
        str = GetCheckBox(Repeater25, str);
        str = GetCheckBox(Repeater26, str);
        str = GetCheckBox(Repeater27, str);
        str = GetCheckBox(Repeater28, str);
        str = GetCheckBox(Repeater29, str);
        str = GetCheckBox(Repeater30, str);
        str = GetCheckBox(Repeater31, str);
        str = GetCheckBox(Repeater35, str);
        str = GetCheckBox(Repeater36, str);
        #endregion
        // The row is fetched again rather than kept from first load, because page fields are not
        // carried across postbacks.
        int id = Convert.ToInt32(Request.QueryString["Id"]);
        DepartmentManagement SSF_DepartmentManagement = DepartmentManagementManager.GetSSF_DepartmentManagementId(id);
        SSF_DepartmentManagement.DepartmentName = DepartmentNameId.Text.Trim();
        SSF_DepartmentManagement.DepartmentDescription = Departmentdescription.Text.Trim();
        // The add-date field is overwritten with the current time on every save, not only when the
        // row is created.
        SSF_DepartmentManagement.DepartmentaddDate = DateTime.Now;
        // The saved Limits fully replace the old ones; a permission whose item is not shown in any
        // repeater is dropped on save.
        SSF_DepartmentManagement.Limits = str;
        int type = DepartmentManagementManager.ModifySSF_DepartmentManagement(SSF_DepartmentManagement);
        // The manager's return value is treated as a count; anything above zero is success, and
        // zero or a negative value shows the failure image with no target page.
        if (type > 0)
        {
            hfMessage.Value = "images/success.gif,DepartmentManagement.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// Appends the CheckBox2 text of each ticked row in the repeater to List, adding a comma only
    /// when List is already non-empty. Example: List "A" plus ticked rows "B" and "C" returns
    /// "A,B,C"; an empty List plus one ticked row "B" returns "B". Values are not trimmed or
    /// deduplicated, and a repeater with no ticked rows returns List unchanged.
    /// </summary>
    public string GetCheckBox(Repeater repeater, string List)
    {
        foreach (RepeaterItem items in repeater.Items)
        {
            CheckBox chkgoods = (CheckBox)items.FindControl("CheckBox1");
            CheckBox txtgoods = (CheckBox)items.FindControl("CheckBox2");
            if (chkgoods.Checked)
            {
                // The empty check is what keeps a leading comma off the first value.
                if (!List.Equals(""))
                {
                    List = List + "," + txtgoods.Text;
                }
                else
                {
                    List = txtgoods.Text;
                }
            }

        }

        return List;
    }

    /// <summary>
    /// Splits a comma-separated Limits string into a list; an empty string gives an empty list, and
    /// a null string throws when Equals is called on it.
    /// </summary>
    public IList<string> GetList(string List)
    {
        IList<string> list = new List<string>();
        string strList = List;
        if (!strList.Equals(""))
        {
            // Split keeps empty entries, so "A,,B" gives "A", "" and "B"; entries keep their
            // spaces, and matching in Repeater1_ItemDataBound trims them.
            string[] arr = strList.Split(',');
            for (int i = 0; i < arr.Length; i++)
            {
                list.Add(arr[i].ToString());
            }
        }
        return list;
    }
    /// <summary>
    /// Copies the state of CheckBoxnum4 onto CheckBox1 in every row of Repeater9 through
    /// Repeater14. The copy is plain assignment, so unchecking the toggle clears rows that were
    /// ticked one by one.
    /// </summary>
    protected void CheckBoxnum4_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsc in Repeater9.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater10.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater11.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater12.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater13.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater14.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum4.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum's state onto every row of Repeater2, Repeater31 and Repeater36.
    /// </summary>
    protected void CheckBoxnum_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsc in Repeater2.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater31.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater36.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum2's state onto every row of Repeater1, Repeater3, Repeater4 and Repeater5,
    /// the same four repeaters that raise CheckBoxnum2 during binding.
    /// </summary>
    protected void CheckBoxnum2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsc in Repeater1.Items)
        {
            CheckBox chkCategory = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum2.Checked)
            {
                chkCategory.Checked = true;
            }
            else
            {
                chkCategory.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater3.Items)
        {
            CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum2.Checked)
            {
                chkgoods.Checked = true;
            }
            else
            {
                chkgoods.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater4.Items)
        {
            CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum2.Checked)
            {
                chkgoods.Checked = true;
            }
            else
            {
                chkgoods.Checked = false;
            }
        }
        foreach (RepeaterItem itemsc in Repeater5.Items)
        {
            CheckBox chkgoods = (CheckBox)itemsc.FindControl("CheckBox1");
            if (CheckBoxnum2.Checked)
            {
                chkgoods.Checked = true;
            }
            else
            {
                chkgoods.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum3's state onto every row of Repeater6, Repeater7, Repeater8 and
    /// Repeater21.
    /// </summary>
    protected void CheckBoxnum3_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsm in Repeater6.Items)
        {
            CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
            if (CheckBoxnum3.Checked)
            {
                chkMembers.Checked = true;
            }
            else
            {
                chkMembers.Checked = false;
            }
        }
        foreach (RepeaterItem itemsm in Repeater7.Items)
        {
            CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
            if (CheckBoxnum3.Checked)
            {
                chkMembers.Checked = true;
            }
            else
            {
                chkMembers.Checked = false;
            }
        }
        foreach (RepeaterItem itemsm in Repeater8.Items)
        {
            CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
            if (CheckBoxnum3.Checked)
            {
                chkMembers.Checked = true;
            }
            else
            {
                chkMembers.Checked = false;
            }
        }
        foreach (RepeaterItem itemsm in Repeater21.Items)
        {
            CheckBox chkMembers = (CheckBox)itemsm.FindControl("CheckBox1");
            if (CheckBoxnum3.Checked)
            {
                chkMembers.Checked = true;
            }
            else
            {
                chkMembers.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum5's state onto every row of Repeater15 and Repeater16.
    /// </summary>
    protected void CheckBoxnum5_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsg in Repeater15.Items)
        {
            CheckBox chkPromotion = (CheckBox)itemsg.FindControl("CheckBox1");
            if (CheckBoxnum5.Checked)
            {
                chkPromotion.Checked = true;
            }
            else
            {
                chkPromotion.Checked = false;
            }
        }
        foreach (RepeaterItem itemsp in Repeater16.Items)
        {
            CheckBox chkPromotion = (CheckBox)itemsp.FindControl("CheckBox1");
            if (CheckBoxnum5.Checked)
            {
                chkPromotion.Checked = true;
            }
            else
            {
                chkPromotion.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum8's state onto every row of Repeater23 and Repeater25 through Repeater30.
    /// Repeater35 belongs to none of the group toggles, so its rows change only one by one.
    /// </summary>
    protected void CheckBoxnum8_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem itemsx in Repeater23.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater25.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater26.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater27.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater28.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater29.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
        foreach (RepeaterItem itemsx in Repeater30.Items)
        {
            CheckBox chkSystem = (CheckBox)itemsx.FindControl("CheckBox1");
            if (CheckBoxnum8.Checked)
            {
                chkSystem.Checked = true;
            }
            else
            {
                chkSystem.Checked = false;
            }
        }
    }
}
