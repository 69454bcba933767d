/*
 * Serves an admin page that creates a department record together with the menu permissions granted
 * to it. On the first request, ps binds each Repeater to one group of menu entries, and the
 * CheckBoxnum handlers tick or clear every row of their fixed set of repeaters at once. When
 * ImageButton1 is clicked, GetCheckBox walks the repeaters in a fixed order and joins the Text of
 * each checked row's second checkbox into one comma-separated string. That string is saved as the
 * department's Limits, but only if no department with the trimmed name exists, and hfMessage
 * carries the outcome back to the page.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

/// <summary>
/// Implements IRequiresSessionState, so ASP.NET gives this handler read and write session access
/// for each request.
/// </summary>
public class Admin_alvedor_System_DepartmentManagementAdd : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected TextBox DepartmentNameId;
    protected TextBox Departmentdescription;
    protected CheckBox CheckBoxnum2;
    /// <summary>
    /// Each Repeater here is bound in ps to one menu group, and each row is expected to hold
    /// checkboxes with IDs CheckBox1 and CheckBox2.
    /// </summary>
    protected Repeater Repeater1;
    protected Repeater Repeater3;
    protected Repeater Repeater4;
    protected Repeater Repeater5;
    /// <summary>
    /// The CheckBoxnum fields are group toggles; each has a handler below that sets CheckBox1 on
    /// every row of its own set of repeaters.
    /// </summary>
    protected CheckBox CheckBoxnum;
    protected Repeater Repeater2;
    protected Repeater Repeater31;
    protected Repeater Repeater36;
    protected CheckBox CheckBoxnum3;
    protected Repeater Repeater6;
    protected Repeater Repeater7;
    protected Repeater Repeater8;
    protected Repeater Repeater21;
    protected CheckBox CheckBoxnum4;
    protected Repeater Repeater9;
    protected Repeater Repeater10;
    protected Repeater Repeater11;
    protected Repeater Repeater12;
    protected Repeater Repeater13;
    protected CheckBox CheckBoxnum5;
    protected Repeater Repeater15;
    protected Repeater Repeater16;
    protected Repeater Repeater14;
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
    /// Holds the save result as "image path,redirect target", with the target part left empty on
    /// failure.
    /// </summary>
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    #region

    /// <summary>
    /// Profile 属性的强类型包装。
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        // Casts the context's profile to DefaultProfile so page code gets a typed Profile in place
        // of the base property it hides.
        get
        {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    /// <summary>
    /// ApplicationInstance 属性的强类型包装。
    /// </summary>
    protected new global::System.Web.HttpApplication ApplicationInstance
    {
        // Casts the context's application instance to HttpApplication, hiding the base member with
        // a typed one.
        get
        {
            return ((global::System.Web.HttpApplication)(this.Context.ApplicationInstance));
        }
    }
    #endregion
    /// <summary>
    /// Runs two entry checks on every request, postbacks included, before the menu lists are bound.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no Referer header, such as a URL typed straight into the browser, is sent
        // to the default page; Response.Redirect with one argument also ends the response, so
        // nothing below runs.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        // When UrlManager.IsGetUrl() returns true, a script that shows an alert and steps back in
        // browser history is written, and Response.End stops all further processing of the page.
        if (UrlManager.IsGetUrl())
        {
            Response.Write("<script language=javascript>alert('你没有权限管理此项！');location='javascript:history. go(-1)'</script>");
            Response.End();
        }
        // Binding only on the first request lets postbacks keep the rows and the user's ticks;
        // rebinding here would rebuild the items and drop every checkbox choice before the click
        // handlers read them.
        if (!this.Page.IsPostBack)
        {
            ps();
        }
    }
    /// <summary>
    /// Fills every permission Repeater from SSF_MenuManager, one call per repeater, each asking for
    /// a top-level group name and a sub-group name with the same third argument of 1.
    /// </summary>
    protected void ps()
    {
        // When the first and second names are equal, as here, the list is the group's own section;
        // the other calls pair a group with one of its sub-sections.
        Repeater1.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "商品管理", 1);
        Repeater1.DataBind();

        Repeater2.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "订单管理", 1);
        Repeater2.DataBind();

        Repeater3.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "批量管理", 1);
        Repeater3.DataBind();

        Repeater4.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "分类品牌", 1);
        Repeater4.DataBind();

        Repeater5.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("商品管理", "商品分析统计", 1);
        Repeater5.DataBind();

        Repeater6.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员管理", 1);
        Repeater6.DataBind();

        Repeater7.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员等级管理", 1);
        Repeater7.DataBind();

        Repeater8.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员记录", 1);
        Repeater8.DataBind();

        Repeater21.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("会员管理", "会员统计分析", 1);
        Repeater21.DataBind();

        Repeater9.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "信息管理", 1);
        Repeater9.DataBind();

        Repeater10.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "反馈信息", 1);
        Repeater10.DataBind();

        Repeater11.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "帮助中心", 1);
        Repeater11.DataBind();

        Repeater12.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "新闻管理", 1);
        Repeater12.DataBind();

        Repeater13.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("信息管理", "评论与咨询", 1);
        Repeater13.DataBind();

        // Repeater14 is bound to the promotions group here, yet CheckBoxnum4_CheckedChanged
        // toggles it together with the information group's repeaters.
        Repeater14.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "中国式作弊营销", 1);
        Repeater14.DataBind();

        Repeater15.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "促销活动", 1);
        Repeater15.DataBind();

        Repeater16.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("优惠促销", "礼品卡券", 1);
        Repeater16.DataBind();

        Repeater23.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "系统管理", 1);
        Repeater23.DataBind();

        Repeater25.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "短信邮件", 1);
        Repeater25.DataBind();

        Repeater26.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "模板管理", 1);
        Repeater26.DataBind();

        Repeater27.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "数据库管理", 1);
        Repeater27.DataBind();

        Repeater28.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "部门管理", 1);
        Repeater28.DataBind();

        Repeater29.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "管理员管理", 1);
        Repeater29.DataBind();

        Repeater30.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "邮件信息", 1);
        Repeater30.DataBind();

        // Repeaters are bound out of numeric order; which repeater holds which group is set only
        // by these pairs, so the group handlers below must match this mapping.
        Repeater31.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "支付配送", 1);
        Repeater31.DataBind();

        Repeater35.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("系统管理", "手机短信设置", 1);
        Repeater35.DataBind();

        Repeater36.DataSource = SSF_MenuManager.GetSSF_MenusByTopName("订单管理", "销售统计分析", 1);
        Repeater36.DataBind();
    }
    /// <summary>
    /// Builds the permission string from every bound repeater, then inserts the department only if
    /// its trimmed name is not yet taken.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Starts empty so that GetCheckBox adds no leading comma for the first checked entry.
        String stringList = String.Empty;
        // The call order sets the order of entries in Limits: for example, if only one row each in
        // Repeater1 and Repeater2 is checked, with texts "X" and "Y", the result is "X,Y".
        stringList = GetCheckBox(Repeater1, stringList);
        stringList = GetCheckBox(Repeater2, stringList);
        stringList = GetCheckBox(Repeater3, stringList);
        stringList = GetCheckBox(Repeater4, stringList);
        stringList = GetCheckBox(Repeater5, stringList);
        stringList = GetCheckBox(Repeater6, stringList);
        stringList = GetCheckBox(Repeater7, stringList);
        stringList = GetCheckBox(Repeater8, stringList);
        stringList = GetCheckBox(Repeater9, stringList);
        stringList = GetCheckBox(Repeater10, stringList);
        stringList = GetCheckBox(Repeater11, stringList);
        stringList = GetCheckBox(Repeater12, stringList);
        stringList = GetCheckBox(Repeater13, stringList);
        stringList = GetCheckBox(Repeater14, stringList);
        stringList = GetCheckBox(Repeater15, stringList);
        stringList = GetCheckBox(Repeater16, stringList);
        stringList = GetCheckBox(Repeater21, stringList);
        stringList = GetCheckBox(Repeater23, stringList);
        stringList = GetCheckBox(Repeater25, stringList);
        stringList = GetCheckBox(Repeater26, stringList);
        stringList = GetCheckBox(Repeater27, stringList);
        stringList = GetCheckBox(Repeater28, stringList);
        stringList = GetCheckBox(Repeater29, stringList);
        stringList = GetCheckBox(Repeater30, stringList);
        stringList = GetCheckBox(Repeater31, stringList);
        stringList = GetCheckBox(Repeater35, stringList);
        stringList = GetCheckBox(Repeater36, stringList);
        // A null result from the name lookup means no department uses this name; any match leads
        // to the failure message and nothing is saved.
        if (DepartmentManagementManager.GetSSF_DepartmentManagementByName(DepartmentNameId.Text.Trim()) == null)
        {
            DepartmentManagement departmentManagement = new DepartmentManagement();
            departmentManagement.DepartmentName = DepartmentNameId.Text.Trim();
            departmentManagement.DepartmentDescription = Departmentdescription.Text.Trim();
            // The add date is the web server's local time at the moment of the click.
            departmentManagement.DepartmentaddDate = System.DateTime.Now;
            // Limits receives the comma-joined texts, or an empty string when nothing was checked.
            departmentManagement.Limits = stringList;
            DepartmentManagement depa = DepartmentManagementManager.AddDepartmentManagement(departmentManagement);
            // A null return from AddDepartmentManagement is treated as a failed insert.
            if (depa != null)
            {
                // On success the message pairs the success image with DepartmentManagement.aspx as
                // the next page.
                this.hfMessage.Value = "images/success.gif,DepartmentManagement.aspx";
            }
            else
            {
                // The insert failed: the fail image is paired with an empty target.
                this.hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            // The name is already in use, so the same failure message is sent as for a failed
            // insert.
            this.hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// Appends the Text of CheckBox2 from each row whose CheckBox1 is checked to List, separated by
    /// commas, and returns the longer string; for example, with List "" and rows "A", "B", "C"
    /// where A and C are checked, the result is "A,C".
    /// </summary>
    public string GetCheckBox(Repeater repeater, string List)
    {
        foreach (RepeaterItem items in repeater.Items)
        {
            // CheckBox1 is the tick the user sets; its state decides whether the row is included.
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            // CheckBox2 only carries the value; its own checked state is never read here.
            CheckBox CheckBox3 = ((CheckBox)items.FindControl("CheckBox2"));
            // Both FindControl results are cast and used directly, so every row must contain both
            // controls.
            if (CheckBox2.Checked == true)
            {
                // An empty List takes the first text as is; later texts are prefixed with a comma.
                // A repeater with no rows returns List unchanged.
                if (List != "")
                {
                    List = List + "," + CheckBox3.Text;
                }
                else
                {
                    List = CheckBox3.Text;
                }
            }

        }
        // Duplicate texts are not filtered; the same value checked in two repeaters appears twice.
        return List;
    }
    /// <summary>
    /// Turns a comma-separated string, such as a stored Limits value, back into a list of its parts
    /// in their original order.
    /// </summary>
    public IList<string> GetList(string List)
    {
        IList<string> li = new List<string>();
        String stringList = List;
        // An empty string yields an empty list instead of one list holding a single empty entry.
        if (stringList != "")
        {
            // Split keeps empty parts and does not trim, so "A,,B" gives "A", "", "B" and "A, B"
            // gives "A" and " B".
            string[] param1 = stringList.Split(',');
            for (int i = 0; i < param1.Length; i++)
            {
                li.Add(param1[i].ToString());
            }
        }
        return li;
    }
    /// <summary>
    /// Copies CheckBoxnum's state to CheckBox1 on every row of Repeater2, Repeater31 and
    /// Repeater36, so one tick selects or clears the whole order group.
    /// </summary>
    protected void CheckBoxnum_CheckedChanged(object sender, EventArgs e)
    {
        // Only CheckBox1 changes; the CheckBox2 texts that GetCheckBox saves stay as they are.
        foreach (RepeaterItem items in Repeater2.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        // The same copy is repeated for each repeater in the group; adding a repeater to the group
        // needs another loop like this.
        foreach (RepeaterItem items in Repeater31.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater36.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
    }
    /// <summary>
    /// Copies CheckBoxnum2's state to CheckBox1 on every row of Repeater1, Repeater3, Repeater4 and
    /// Repeater5.
    /// </summary>
    protected void CheckBoxnum2_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem items in Repeater1.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum2.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater3.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum2.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater4.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum2.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater5.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum2.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }

    }
    /// <summary>
    /// Copies CheckBoxnum3's state to CheckBox1 on every row of Repeater6, Repeater7, Repeater8 and
    /// Repeater21.
    /// </summary>
    protected void CheckBoxnum3_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem items in Repeater6.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum3.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater7.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum3.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater8.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum3.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater21.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum3.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }

    }
    /// <summary>
    /// Copies CheckBoxnum4's state to CheckBox1 on every row of Repeater9 through Repeater14, six
    /// repeaters in all.
    /// </summary>
    protected void CheckBoxnum4_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem items in Repeater9.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater10.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater11.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater12.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater13.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        // Repeater14 is included in this toggle, not in the CheckBoxnum5 handler that covers
        // Repeater15 and Repeater16.
        foreach (RepeaterItem items in Repeater14.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum4.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }

    }

    /// <summary>
    /// Copies CheckBoxnum5's state to CheckBox1 on every row of Repeater15 and Repeater16.
    /// </summary>
    protected void CheckBoxnum5_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem items in Repeater15.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum5.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater16.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum5.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
    }

    /// <summary>
    /// Copies CheckBoxnum8's state to CheckBox1 on every row of Repeater23, Repeater25 to
    /// Repeater30, and Repeater35.
    /// </summary>
    protected void CheckBoxnum8_CheckedChanged(object sender, EventArgs e)
    {
        foreach (RepeaterItem items in Repeater23.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater25.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater26.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater27.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater28.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater29.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        foreach (RepeaterItem items in Repeater30.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
        // Repeater35 is the last repeater in this group; the handler only changes ticks, and
        // nothing is saved until ImageButton1 is clicked.
        foreach (RepeaterItem items in Repeater35.Items)
        {
            CheckBox CheckBox2 = ((CheckBox)items.FindControl("CheckBox1"));
            if (CheckBoxnum8.Checked == true)
            {
                CheckBox2.Checked = true;
            }
            else
            {
                CheckBox2.Checked = false;
            }
        }
    }
}
