/*
 * Shows an admin product list with paged, filtered results and exports products as a CSV download
 * or a zipped folder. On a first GET that has a referrer, the page either sends a client script
 * that returns the search conditions, or, when pageIndex is posted, restores the search controls
 * from a comma-separated pageCondition and binds one page of results. Every pager and search
 * handler rebuilds the same ten filter strings from the controls and calls GetUnit, then
 * getFooter, with a target page. The category dropdown is filled by a recursive tree walk that
 * uses the field cnt as its indent depth. The session keys "pc" and "Controls" carry category
 * chains and built dropdowns between requests, and DlZipDir and AddZipEntry share zos and
 * strBaseDir while one zip is written.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Text;
using System.Collections.Generic;

using DALTELIX.BLL;
using DALTELIX.Models;
public partial class Admin_alvedor_Product_ProList : DALTELIX.PageClass.ProListPublic
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET does this work; postbacks are handled by the event handlers. A GET
        // with no referrer is redirected to default.aspx.
        if (!IsPostBack)
            if (Request.UrlReferrer != null)
            {
                // With no pageIndex, the page only emits a script that passes the query-string
                // filter to isMoreCondition, which receives it on the client side.
                if (Request["pageIndex"] == null)
                {
                    string condition = "";
                    if ((Request.QueryString["OnRack"] != null) && (Request.QueryString["OnRack"].ToString() != ""))
                    {
                        // The condition string uses the same comma-slot layout that is split at
                        // the pageCondition step, where slot 1 is SearchOn. For OnRack "3" this
                        // gives ",3,,,,,,,,,,", and splitting it puts "3" at index 1 and empty
                        // strings everywhere else.
                        condition = "," + Request.QueryString["OnRack"].ToString() + ",,,,,,,,,,";
                    }
                    // This is checked after OnRack and replaces the whole string, so when both
                    // parameters are present only ProClass survives. It lands at index 10, the
                    // proClass slot.
                    if ((Request.QueryString["ProClass"] != null) && (Request.QueryString["ProClass"].ToString() != ""))
                    {
                        condition = ",,,,,,,,,," + Request.QueryString["ProClass"].ToString() + ",";
                    }
                    // The admin message for this section is fetched only while hidOtherContrl is
                    // still empty. The value is read here, before it is set to "p" on the next
                    // line.
                    Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >isMoreCondition('" + HttpUtility.JavaScriptStringEncode(condition) + "');reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("商品管理") : "") + "','ProList');</script>");
                    hidOtherContrl.Value = "p";
                }
                else
                {
                    // pageIndex must parse as an integer, or Convert.ToInt32 throws.
                    int currentpage = Convert.ToInt32(Request["pageIndex"]);

                    // The category dropdown has to be filled before DropDownList1.SelectedValue is
                    // set from conditions[10] below. Otherwise there would be no matching item to
                    // select.
                    GetProClass(0, 0);
                    if (Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
                    {
                        // The decoded string needs at least eleven comma-separated parts. Index 0
                        // holds a leading token such as "pageIndex" and indexes 1 to 10 hold the
                        // filters, so a shorter string throws on the index access.
                        string[] conditions = Server.UrlDecode(Request["pageCondition"].ToString()).ToString().Split(',');

                        getFooter(currentpage, conditions[1], conditions[2], conditions[3], conditions[4], conditions[5], conditions[6], conditions[7], conditions[8], conditions[9], conditions[10]);
                        GetUnit(currentpage, conditions[1], conditions[2], conditions[3], conditions[4], conditions[5], conditions[6], conditions[7], conditions[8], conditions[9], conditions[10]);
                        if (conditions[1] == "1")
                            SearchOn.Checked = true;
                        else
                            SearchOn.Checked = false;
                        // The raw SearchOn value is kept in the checkbox's "val" attribute. A
                        // value of "3" leaves the box unchecked, and the pager handlers can still
                        // read it back and re-send "3".
                        SearchOn.Attributes.Add("val", conditions[1]);
                        if (conditions[2] == "1")
                            SearchHot.Checked = true;
                        else
                            SearchHot.Checked = false;
                        if (conditions[3] == "1")
                            SearchNew.Checked = true;
                        else
                            SearchNew.Checked = false;
                        if (conditions[4] == "1")
                            SearchGood.Checked = true;
                        else
                            SearchGood.Checked = false;
                        if (conditions[5] == "1")
                            SearchPing.Checked = true;
                        else
                            SearchPing.Checked = false;
                        SearchProName.Text = conditions[6];
                        SearchProNumber.Text = conditions[7];
                        SearchTimeP.Text = conditions[8];
                        SearchTimeN.Text = conditions[9];
                        DropDownList1.SelectedValue = conditions[10];

                        // getFooter already selected this page. This sets it again after the
                        // dropdown was refilled.
                        ddlp.SelectedValue = currentpage.ToString();
                    }
                    else
                    {
                        // Without pageCondition, the page is bound with every filter empty.
                        GetUnit(currentpage, "", "", "", "", "", "", "", "", "", "");
                        getFooter(currentpage, "", "", "", "", "", "", "", "", "", "");
                    }
                }
            }
            else
            {
                Response.Redirect("../default.aspx");
            }
    }
    /// <summary>
    /// Fills DropDownList1 with a placeholder and the full indented class tree. When a product with
    /// the given id is found, its class becomes the item to preselect.
    /// </summary>
    protected void GetProClass(int id, int CurID)
    {
        // The placeholder value "0" is what the handlers treat as "no class selected".
        DropDownList1.Items.Insert(0, new ListItem("-- 请选择分类 --", "0"));
        SSF_Product pt = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass model = new SSF_ProClass();
        if (pt != null)
        {
            model = SSF_ProClassManager.GetSSF_ProClassById(pt.ClassId);
        }
        // Top-level classes are those whose Begl is 0. Each child's Begl holds its parent Id, as
        // the recursive query below shows.
        List<SSF_ProClass> pt2 = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        GetAllSelectItem(model, pt2);
    }
    //递归程序，获取带缩进的所有节点
    int cnt = 0;
    /// <summary>
    /// Walks the tree depth first and adds each class followed by its descendants. The current
    /// depth i is taken from cnt, and cnt is raised for the children. For example, root A gives
    /// "A", its child B gives "—B", and B's child C gives "——C".
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int i = cnt;
        cnt++;
        foreach (var pt in ProClassList)
        {
            //在生成节点前，进行缩进
            StringBuilder s = new StringBuilder();
            for (int j = 0; j < i; j++)
            {
                s.Append("—");
            }
            ListItem dp = new ListItem();
            dp.Text = s.ToString() + pt.ClassName;
            dp.Value = pt.Id.ToString();
            // Marks the item whose Id equals the current product's class.
            if (CurrentProClass.Id == pt.Id)
                dp.Selected = true;
            DropDownList1.Items.Add(dp);

            // Runs one query per node to load its direct children.
            List<SSF_ProClass> pt2 = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + pt.Id);
            GetAllSelectItem(CurrentProClass, pt2);
        }
        // Restores the depth after the children are done, so the next sibling gets the same indent
        // as this node. Without this, the indent would keep growing across siblings.
        cnt = i;
    }
    /// <summary>
    /// Binds rptProList to one page of products matching the filters. When a class filter is set,
    /// it also calls GetClass to build the category chain.
    /// </summary>
    protected void GetUnit(int currentpage, string SearchOn,
        string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName, string SearchProNumber,
        string SearchTimeP, string SearchTimeN, string proClass)
    {
        // The OnRack query parameter overrides whatever SearchOn value the caller passed.
        // getFooter does the same, so the list and the page count agree.
        if (Request.QueryString["OnRack"] != null && Request.QueryString["OnRack"].ToString() != "")
        {
            SearchOn = Request.QueryString["OnRack"].ToString();
        }
        rptProList.DataSource = SSF_ProductManager.GetProductListByCondition(currentpage, SearchOn,
         SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass);
        rptProList.DataBind();
        // Both "0" and "" mean no class filter.
        if (proClass != "0" && proClass != "")
        {
            GetClass(proClass);

        }
    }
    /// <summary>
    /// Works out the page count and total for the same filters as GetUnit, refills the page
    /// dropdown with 1..pageNums, and enables or disables the pager links.
    /// </summary>
    public void getFooter(int page, string SearchOn,
        string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName, string SearchProNumber,
        string SearchTimeP, string SearchTimeN, string proClass)
    {
        if (Request.QueryString["OnRack"] != null && Request.QueryString["OnRack"].ToString() != "")
        {
            SearchOn = Request.QueryString["OnRack"].ToString();
        }
        int pageNums = SSF_ProductManager.GetPageCount(SearchOn,
      SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass);
        ProAllNum.Text = SSF_ProductManager.GetCount(SearchOn,
            SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass).ToString();
        // With zero results the count is forced to one page, so the dropdown still holds "1" and
        // page 1 can be selected.
        if (pageNums == 0)
            pageNums = 1;
        lblp.Text = page.ToString();
        lblpc.Text = pageNums.ToString();//总页数
        // Clearing the list first keeps repeated postbacks from stacking up duplicate page
        // numbers.
        ddlp.Items.Clear();
        for (int i = 0; i < pageNums; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();
        // For example, with 3 pages, being on page 3 disables next and last, and being on page 1
        // disables first and previous. With one page, all four are disabled.
        if (pageNums == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;
        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }
        if (page == 1)
        {
            hlfir.Enabled = false;
            hlp.Enabled = false;
        }
        else
        {
            hlfir.Enabled = true;
            hlp.Enabled = true;
        }
    }
    /// <summary>
    /// Goes to page 1 with the filters currently in the controls. Nothing happens when lblp already
    /// shows "1".
    /// </summary>
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            string SearchProName = this.SearchProName.Text;
            string SearchProNumber = this.SearchProNumber.Text;
            string SearchTimeP = this.SearchTimeP.Text;
            string SearchTimeN = this.SearchTimeN.Text;
            // SearchOn becomes "1" when the box is checked. Otherwise it becomes "3" when the
            // stored "val" attribute is "3", and "" in all other cases.
            string SearchOn = "";
            if (this.SearchOn.Checked)
                SearchOn = "1";
            else if (this.SearchOn.Attributes["val"] == "3")
                SearchOn = "3";
            string SearchHot = "";
            if (this.SearchHot.Checked)
                SearchHot = "1";
            string SearchNew = "";
            if (this.SearchNew.Checked)
                SearchNew = "1";
            string SearchGood = "";
            if (this.SearchGood.Checked)
                SearchGood = "1";
            string SearchPing = "";
            if (this.SearchPing.Checked)
                SearchPing = "1";
            // The class filter starts from the ProClass query parameter, which must be an integer.
            // A non-placeholder selection in DropDownList1 takes priority over it.
            int proClass = 0;
            if (Request.QueryString["ProClass"] != null)
                proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
            if (DropDownList1.SelectedItem.Value != "0")
                proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
            GetUnit(1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
            getFooter(1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection becomes 9999999, which fails the check below, so the click does
        // nothing.
        int pageNum = string.IsNullOrEmpty(ddlp.SelectedValue) ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        // The page dropdown holds exactly 1..pageCount, so its item count is the last page. For
        // example, with 5 pages and page 3 selected, 3 < 5 and page 5 is loaded. When page 5 is
        // selected, nothing happens.
        if (pageNum < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string SearchProName = this.SearchProName.Text;
            string SearchProNumber = this.SearchProNumber.Text;
            string SearchTimeP = this.SearchTimeP.Text;
            string SearchTimeN = this.SearchTimeN.Text;
            string SearchOn = "";
            if (this.SearchOn.Checked)
                SearchOn = "1";
            else if (this.SearchOn.Attributes["val"] == "3")//3为订货上架
                SearchOn = "3";
            string SearchHot = "";
            if (this.SearchHot.Checked)
                SearchHot = "1";
            string SearchNew = "";
            if (this.SearchNew.Checked)
                SearchNew = "1";
            string SearchGood = "";
            if (this.SearchGood.Checked)
                SearchGood = "1";
            string SearchPing = "";
            if (this.SearchPing.Checked)
                SearchPing = "1";
            int proClass = 0;
            if (Request.QueryString["ProClass"] != null)
                proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
            if (DropDownList1.SelectedItem.Value != "0")
                proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
            GetUnit(ddlp.Items.Count, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
            getFooter(ddlp.Items.Count, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        }
    }
    /// <summary>
    /// Loads the page before the one shown in lblp, using the same filter rebuild. Page 1 is
    /// skipped by the guard.
    /// </summary>
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            string SearchProName = this.SearchProName.Text;
            string SearchProNumber = this.SearchProNumber.Text;
            string SearchTimeP = this.SearchTimeP.Text;
            string SearchTimeN = this.SearchTimeN.Text;
            string SearchOn = "";
            if (this.SearchOn.Checked)
                SearchOn = "1";
            else if (this.SearchOn.Attributes["val"] == "3")
                SearchOn = "3";
            string SearchHot = "";
            if (this.SearchHot.Checked)
                SearchHot = "1";
            string SearchNew = "";
            if (this.SearchNew.Checked)
                SearchNew = "1";
            string SearchGood = "";
            if (this.SearchGood.Checked)
                SearchGood = "1";
            string SearchPing = "";
            if (this.SearchPing.Checked)
                SearchPing = "1";
            int proClass = 0;
            if (Request.QueryString["ProClass"] != null)
                proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
            if (DropDownList1.SelectedItem.Value != "0")
                proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
            GetUnit(Convert.ToInt32(lblp.Text) - 1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
            getFooter(Convert.ToInt32(lblp.Text) - 1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        }
    }
    /// <summary>
    /// Loads lblp + 1. It uses the same guard as the last-page handler, so there is no move past
    /// the final page.
    /// </summary>
    protected void hln_Click(object sender, EventArgs e)
    {
        int pageNum = string.IsNullOrEmpty(ddlp.SelectedValue) ? 9999999 : Convert.ToInt32(ddlp.SelectedValue);
        if (pageNum < ddlp.Items.Count && !lblpc.Text.Equals("0"))
        {
            string SearchProName = this.SearchProName.Text;
            string SearchProNumber = this.SearchProNumber.Text;
            string SearchTimeP = this.SearchTimeP.Text;
            string SearchTimeN = this.SearchTimeN.Text;
            string SearchOn = "";
            if (this.SearchOn.Checked)
                SearchOn = "1";
            else if (this.SearchOn.Attributes["val"] == "3")
                SearchOn = "3";
            string SearchHot = "";
            if (this.SearchHot.Checked)
                SearchHot = "1";
            string SearchNew = "";
            if (this.SearchNew.Checked)
                SearchNew = "1";
            string SearchGood = "";
            if (this.SearchGood.Checked)
                SearchGood = "1";
            string SearchPing = "";
            if (this.SearchPing.Checked)
                SearchPing = "1";
            int proClass = 0;
            if (Request.QueryString["ProClass"] != null)
                proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
            if (DropDownList1.SelectedItem.Value != "0")
                proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
            GetUnit(Convert.ToInt32(lblp.Text) + 1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
            getFooter(Convert.ToInt32(lblp.Text) + 1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        }
    }
    /// <summary>
    /// Jumps straight to the chosen page. lblp is updated first so the later previous and next
    /// clicks work from the new page.
    /// </summary>
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        lblp.Text = ddlp.SelectedValue;
        string SearchProName = this.SearchProName.Text;
        string SearchProNumber = this.SearchProNumber.Text;
        string SearchTimeP = this.SearchTimeP.Text;
        string SearchTimeN = this.SearchTimeN.Text;
        string SearchOn = "";
        if (this.SearchOn.Checked)
            SearchOn = "1";
        else if (this.SearchOn.Attributes["val"] == "3")
            SearchOn = "3";
        string SearchHot = "";
        if (this.SearchHot.Checked)
            SearchHot = "1";
        string SearchNew = "";
        if (this.SearchNew.Checked)
            SearchNew = "1";
        string SearchGood = "";
        if (this.SearchGood.Checked)
            SearchGood = "1";
        string SearchPing = "";
        if (this.SearchPing.Checked)
            SearchPing = "1";
        int proClass = 0;
        if (Request.QueryString["ProClass"] != null)
            proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
        if (DropDownList1.SelectedItem.Value != "0")
            proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
        GetUnit(Convert.ToInt32(ddlp.SelectedValue), SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        getFooter(Convert.ToInt32(ddlp.SelectedValue), SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
    }

    /// <summary>
    /// Starts a new search from page 1. It records the conditions in HidPSPC in the same slot
    /// layout that Page_Load splits from pageCondition.
    /// </summary>
    protected void ImageButton1_Click(object sender, EventArgs e)
    {
        string SearchTimeP = this.SearchTimeP.Text;
        string SearchTimeN = this.SearchTimeN.Text;
        if (SearchTimeP != "" && SearchTimeN != "")
        {
            DateTime TimeP;
            TimeP = Convert.ToDateTime(SearchTimeN);
            DateTime TimeN;
            TimeN = Convert.ToDateTime(SearchTimeN);
            DateTime.Compare(TimeP, TimeN);
        }
        // Resets the stored SearchOn marker to "1", so a "3" carried over from the query-string
        // path no longer applies to later pager clicks.
        this.SearchOn.Attributes.Add("val", "1");
        string SearchProName = this.SearchProName.Text;
        string SearchProNumber = this.SearchProNumber.Text;
        string SearchOn = "";
        if (this.SearchOn.Checked)
            SearchOn = "1";
        string SearchHot = "";
        if (this.SearchHot.Checked)
            SearchHot = "1";
        string SearchNew = "";
        if (this.SearchNew.Checked)
            SearchNew = "1";
        string SearchGood = "";
        if (this.SearchGood.Checked)
            SearchGood = "1";
        string SearchPing = "";
        if (this.SearchPing.Checked)
            SearchPing = "1";
        int proClass = 0;
        if (Request.QueryString["ProClass"] != null)
            proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
        if (DropDownList1.SelectedItem.Value != "0")
            proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);
        // For example, with only the on-shelf box checked and class 12 selected, this produces
        // "pageIndex,1,,,,,,,,,12". That splits into index 1 = "1" and index 10 = "12".
        HidPSPC.Value = "pageIndex," + SearchOn + "," + SearchHot + "," + SearchNew + ","
            + SearchGood + "," + SearchPing + "," + SearchProName + "," + SearchProNumber + ","
            + SearchTimeP + "," + SearchTimeN + "," + proClass.ToString() + "";
        GetUnit(1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        getFooter(1, SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
    }

    #region 分类
    protected void GetClass(string classid)
    {
        ArrayList cl = new ArrayList();
        // Gets the list of class ids from this class up through its parents, as built by
        // GetProClass(string).
        cl = GetProClass(classid);//获得商品的类与分类的关系
        for (int k = 0; k < cl.Count; k++)
        {
            ArrayList dd = new ArrayList();

            int j = cl.Count - 1;
            for (int i = 0; i < dd.Count; i++)
            {
                DropDownList split = (DropDownList)dd[i];//获取生成的控件
                string k1 = cl[j].ToString();//类与分类关系
                split.SelectedValue = k1;//类与控件做关联
                if (k1 == "0")
                    k1 = "888888";
                CreateControls(Convert.ToInt32(k1), Convert.ToInt32(split.ID));
                j--;
            }
        }
        //生成的现存的控件
        ArrayList dl = new ArrayList();
        int j1 = cl.Count - 1;
        int len = 0;
        if (dl.Count > cl.Count)
            len = dl.Count - 1;
        else
            len = dl.Count;
        //由于自动生成了第一级控件所有现存的应该是比关系的少一个
        for (int i = 0; i < len; i++)
        {
            //关联该商品的关系  倒着
            DropDownList dp = (DropDownList)dl[i];
            dp.SelectedValue = cl[j1].ToString();
            j1--;
        }
    }
    //生成下次迭代所需要的之前的分类如果是002(classid)则分类顺序三级分类为：子类，一级，2级即Arraylist顺序为0，1，2
    protected ArrayList GetProClass(string belclass)
    {
        // The list is kept in Session["pc"], and the recursive calls below add to that same list.
        ArrayList cl;
        if (Session["pc"] == null)
        {
            cl = new ArrayList();
        }
        else
        {
            cl = (ArrayList)Session["pc"];
        }
        // Recursion stops when it reaches "0", the Begl of a top-level class. For example, class 7
        // whose parent 3 is top level appends "7" and then "3". Nothing here clears the list, so
        // ids from earlier calls in the session stay in front of them.
        if (belclass != "0")//不为0表示为最上层分类
        {
            cl.Add(belclass);
            Session["pc"] = cl;
            SSF_ProClass model = SSF_ProClassManager.GetSSF_ProClassById(Convert.ToInt32(belclass));
            string begl = model.Begl.ToString();//一级分类，判断是否迭代
            GetProClass(begl);
        }

        return cl;
    }
    //根据级别生成控件
    private void CreateControls(int begl, int CurID)
    {
        // Session["Controls"] holds the dynamically created category dropdowns. Each has a numeric
        // ID that gives its level.
        ArrayList pc;
        if (Session["Controls"] == null)
        {
            pc = new ArrayList();
        }
        else
        {
            pc = (ArrayList)Session["Controls"];
            // Drops every dropdown deeper than CurID. The i-- before Remove keeps the loop from
            // skipping the element that shifts into the removed slot. For example, with IDs 1, 2,
            // 3 and CurID 1, both 2 and 3 are removed.
            for (int i = 0; i < pc.Count; i++)
            {
                DropDownList dp = (DropDownList)pc[i];
                if (Convert.ToInt32(dp.ID) > CurID)
                {
                    i--;
                    pc.Remove(dp);
                }
            }
        }
        // Loads the child classes of begl. The "as" cast gives null if the result is not a List,
        // and then the Count check would throw.
        List<SSF_ProClass> pt = SSF_ProClassManager.GetFirSSF_ProClass(begl) as List<SSF_ProClass>;


        // A new level is added only when the chosen class has children. Its ID is CurID + 1, one
        // deeper than the dropdown that triggered it.
        if (pt.Count > 0)
        {
            DropDownList dl = new DropDownList();
            CurID++;
            dl.ID = CurID.ToString();
            dl.CssClass = "cnddl";
            // Posts back when the selection changes. The handler then rebuilds the levels below
            // this dropdown.
            dl.AutoPostBack = true;
            dl.SelectedIndexChanged += new EventHandler(dl_SelectedIndexChanged);
            dl.DataSource = pt;
            dl.DataTextField = "ClassName";
            dl.DataValueField = "Id";
            dl.DataBind();
            dl.Items.Insert(0, new ListItem("-- 请选择分类 --", "0"));
            pc.Add(dl);

            Session["Controls"] = pc;
        }
    }
    //下拉菜单索引变化时重新构建控件
    private void dl_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebuilds the children of the selected class below the sender's level. The placeholder
        // "0" is swapped for 888888 before use, the same substitution GetClass makes.
        DropDownList dp = (DropDownList)sender;
        string dpid = dp.SelectedValue;
        if (dpid == "0")
        {
            dpid = "888888";
        }
        CreateControls(Convert.ToInt32(dpid), Convert.ToInt32(dp.ID));
    }
    #endregion


    //导出
    protected void btnpp_Click(object sender, EventArgs e)
    {
        // Builds the export filters the same way as the search handlers, except that SearchOn
        // never becomes "3" here.
        string SearchProName = this.SearchProName.Text;
        string SearchProNumber = this.SearchProNumber.Text;
        string SearchTimeP = this.SearchTimeP.Text;
        string SearchTimeN = this.SearchTimeN.Text;
        string SearchOn = "";
        if (this.SearchOn.Checked)
            SearchOn = "1";
        string SearchHot = "";
        if (this.SearchHot.Checked)
            SearchHot = "1";
        string SearchNew = "";
        if (this.SearchNew.Checked)
            SearchNew = "1";
        string SearchGood = "";
        if (this.SearchGood.Checked)
            SearchGood = "1";
        string SearchPing = "";
        if (this.SearchPing.Checked)
            SearchPing = "1";
        int proClass = 0;
        if (Request.QueryString["ProClass"] != null)
            proClass = Convert.ToInt32(Request.QueryString["ProClass"].ToString());
        if (DropDownList1.SelectedItem.Value != "0")
            proClass = Convert.ToInt32(DropDownList1.SelectedItem.Value);

        // When hidScope is "0", the where clause is left empty. Otherwise it is built from the
        // current filters.
        string strProductWhereClause = hidScope.Value == "0" ? "" : SSF_ProductManager.GetOdProductListByConditions(SearchOn,
            SearchHot, SearchNew, SearchGood, SearchPing, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass.ToString());
        // hidType "1" streams a single CSV file. Any other value writes a folder on disk and sends
        // it as a zip.
        if (hidType.Value == "1")
        {
            tbbase(strProductWhereClause);
        }
        else
        {   
            PPbase(strProductWhereClause);
        }
    }

    private void tbbase(string condition)
    {
        // An empty path makes orderOurput write the CSV straight to the response as a download.
        orderOurput(SSF_ProductManager.GetTaoBaoPro(0, condition, ""), "");
    }
    #region pp
    /// <summary>
    /// 产品导出拍拍操作方法
    /// </summary>
    /// <param name="condition">查询条件</param>
    private void PPbase(string condition)
    {
        // The export folder is deleted and recreated on every export, so no files from an earlier
        // export go into the zip.
        string path = HttpContext.Current.Server.MapPath("/PaiPai.4.1");
        if (System.IO.Directory.Exists(path))//判断文件目录是否存在
        {
            System.IO.Directory.Delete(path, true);//删除该目录
        }
        System.IO.Directory.CreateDirectory(path);//创建该目录
        System.IO.Directory.CreateDirectory(path + "\\Product");//创建该目录
        // GetPaiPaiPro gets the Product subfolder. orderOurput then writes Product.csv into the
        // folder root, and the whole folder is zipped under a minute-stamped name.
        orderOurput(SSF_ProductManager.GetPaiPaiPro(0, condition, path + "\\Product"), path);
        DlZipDir(path, "PaiPai.4.1." + DateTime.Now.ToString("yyyyMMddHHmm"));

    }
    #endregion
    #region 产品导出操作
    /// <summary>
    /// datatable生成csv格式返回客户端输出,和每多生成一个文件夹csv格式:path不为"",为"拍拍 "
    /// </summary>
    public void orderOurput(DataTable dt, string path)
    {
        // Header cells are unquoted column names. Each data cell is wrapped in double quotes with
        // "\n" removed, and DBNull becomes a single space. For example, a row of "A\nB" and null
        // is written as "AB"," ".
        HttpContext.Current.Response.Clear();
        System.IO.StringWriter stringWrite = new System.IO.StringWriter();
        int iColCount = dt.Columns.Count;
        for (int i = 0; i < iColCount; i++)
        {
            stringWrite.Write(dt.Columns[i]);
            if (i < iColCount - 1)
            {
                stringWrite.Write(",");
            }
        }
        stringWrite.Write(System.Environment.NewLine);
        foreach (DataRow dr in dt.Rows)
        {
            for (int i = 0; i < iColCount; i++)
            {
                stringWrite.Write("\"");
                if (!Convert.IsDBNull(dr[i]))
                {
                    string dd = dr[i].ToString();
                    dd = dd.Replace("\n", "");
                    stringWrite.Write(dd);
                }
                else
                {
                    stringWrite.Write(" ");
                }

                stringWrite.Write("\"");
                if (i < iColCount - 1)
                {
                    stringWrite.Write(",");
                }
            }
            stringWrite.Write(System.Environment.NewLine);
        }
        // Closing the StringWriter keeps its text. Writing it as an object below still outputs its
        // ToString() content.
        stringWrite.Close();
      
        {
            // A non-blank path means the text is written to disk as GB2312. A blank path means it
            // is sent to the client as an attachment.
            if (path.Trim()!="")
            {
                FileStream outFile = new FileStream(path + "\\Product.csv", FileMode.Create);
                StreamWriter outFileHTML = new StreamWriter(outFile, System.Text.Encoding.GetEncoding("GB2312"));
                outFileHTML.Write(stringWrite);
                outFileHTML.Close();
                outFile.Close();
            }
            else
            {
                HttpContext.Current.Response.ContentEncoding = System.Text.Encoding.GetEncoding("GB2312");
                HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=taobao.4.7." + DateTime.Now.ToString("yyyyMMddHHmm") + ".csv");
                HttpContext.Current.Response.ContentType = "application/vnd.ms-excel";
                HttpContext.Current.Response.Write(stringWrite);
                // Response.End stops the request here, so nothing after this call runs for the
                // direct-download path.
                HttpContext.Current.Response.End();
            }
        }
    }
    #endregion

    #region 压缩文件导出客户端
    private string strBaseDir = "";
    ZipOutputStream zos = null;
    /// <summary>
    /// 压缩文件夹
    /// </summary>
    /// <param name="strPath">目录</param>
    /// <param name="strFileName">压缩zip文件名</param>
    private void DlZipDir(string strPath, string strFileName)
    {
        MemoryStream ms = null;
        Response.ContentType = "application/octet-stream";
        // UrlEncode turns spaces into '+', and the Replace turns them back into spaces in the
        // download name.
        strFileName = HttpUtility.UrlEncode(strFileName).Replace('+', ' ');
        Response.AddHeader("Content-Disposition", "attachment;   filename=" + strFileName + ".zip");

        ms = new MemoryStream();
        // The zip is built entirely in memory, and zos is shared with AddZipEntry for the duration
        // of this call.
        zos = new ZipOutputStream(ms);
        // The trailing backslash makes the entry names relative. For example,
        // "<path>\\Product.csv" becomes "Product.csv".
        strBaseDir = strPath + "\\";
        AddZipEntry(strBaseDir);
        // Finish writes the zip's closing records, and ms.ToArray() still works after the stream
        // is closed.
        zos.Finish();
        zos.Close();
        Response.Clear();
        Response.BinaryWrite(ms.ToArray());
        Response.End();

    }

    /// <summary>
    /// Adds files recursively, with subfolders first and then this folder's files. Folders appear
    /// only as part of file names, so an empty folder gets no entry.
    /// </summary>
    private void AddZipEntry(string PathStr)
    {
        DirectoryInfo diPath = new DirectoryInfo(PathStr);//目录对象

        foreach (DirectoryInfo diNext in diPath.GetDirectories())//遍历所有的子目录    
            AddZipEntry(diNext.FullName);
        //给该目录下的文件压缩    
        foreach (FileInfo fi in diPath.GetFiles())
        {
            FileStream fs = File.OpenRead(fi.FullName);
            // Each file is read into one buffer sized to its length before it is written as one
            // entry.
            byte[] data = new byte[fs.Length];
            fs.Read(data, 0, data.Length);
            string strFileName = fi.FullName.Replace(strBaseDir, "");
            ZipEntry entry = new ZipEntry(strFileName);
            zos.PutNextEntry(entry);
            zos.Write(data, 0, data.Length);
            fs.Close();
        }
    }
    #endregion
}
