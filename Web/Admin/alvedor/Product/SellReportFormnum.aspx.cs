/*
 * Shows a paged sales-analysis list of products for the admin area, filtered by product category
 * and a begin/end date range. On a first request, Page_Load binds data only when a pageIndex is in
 * the request, and it can restore the filters from a pageCondition value. The category drop-down
 * is built recursively from SSF_ProClass rows. Every paging handler reads the category and date
 * controls, then calls getFooter to rebuild the page-number list and navigation links and GetList
 * to bind Repeater1, both with the same filters after ClassIdFilter and DateFilter normalize them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;

using System.Web.Profile;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;

public partial class Admin_alvedor_Product_SellReportFormnum : System.Web.UI.Page
{
     /// <summary>
     /// Current indent depth while GetAllSelectItem recurses; it is shared by all levels and
     /// restored on the way back up.
     /// </summary>
     int cnt = 0;

     protected void Page_Load(object sender, EventArgs e)
     {
         if (!IsPostBack)
        {
            // A first request with no referring page is sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

             // Without a pageIndex, only the resize script is registered and nothing is bound. The
             // admin message is passed only while hidOtherContrl is still empty, and the field is
             // then set to "p".
             if (Request["pageIndex"] == null)
            {
                this.Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("商品分析统计") : "") + "','SellReportFormnum');</script>");

                 hidOtherContrl.Value = "p";
                 return;
             }

             // A non-numeric pageIndex makes Convert.ToInt32 throw a FormatException.
             int pageIndex = Convert.ToInt32(Request["pageIndex"]);

             GetProClass(0, 0);

             if (Request["pageCondition"] != null && Request["pageCondition"] != "")
             {
                 string pageCondition = Server.UrlDecode(Request["pageCondition"].ToString()).ToString();
                 // Expects at least three comma-separated parts in this order: category id, begin
                 // date, end date. With fewer parts, the array reads below throw.
                 string[] array = pageCondition.Split(',');

                 // getFooter runs first because it refills ddlp; the SelectedValue assignment
                 // further down needs those items to exist.
                 getFooter(pageIndex, array[0], "0", "", array[1], array[2]);
                 GetList(pageIndex, array[0], "0", "", array[1], array[2]);

                 SearchTimeP.Text = array[1];
                 SearchTimeN.Text = array[2];
                 DropDownList1.SelectedValue = array[0];
                 ddlp.SelectedValue = pageIndex.ToString();
             }
             else
             {
                 GetList(pageIndex,"0","","","","");
                 getFooter(pageIndex, "0", "", "", "", "");
             }
            
         }
     }

     #region 商品分类

     /// <summary>
     /// 填充分类
     /// </summary>
     protected void GetProClass(int id, int CurID)
     {
         // The "0" placeholder goes in first, so it stays at index 0 above every category item.
         DropDownList1.Items.Insert(0, new ListItem("-- 请选择分类 --", "0"));

         DALTELIX.Models.SSF_Product product = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(id);
         DALTELIX.Models.SSF_ProClass proClass = new DALTELIX.Models.SSF_ProClass();
         // If no product is found for the id, proClass stays a new empty instance, and it is only
         // used for the selected-item comparison.
         if (product != null)
         {
             proClass = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(product.ClassId);
         }
         System.Collections.Generic.List<DALTELIX.Models.SSF_ProClass> ProClasslist = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
         GetAllSelectItem(proClass, ProClasslist);
     }

     public void GetAllSelectItem(DALTELIX.Models.SSF_ProClass CurrentProClass, List<DALTELIX.Models.SSF_ProClass> ProClassList)
     {
         // tempCount keeps this call's depth for its own items, and children are built at depth +
         // 1. Example: a root shows as "Shoes", its child as "—Boots", and a grandchild as
         // "——Winter".
         int tempCount = cnt;
         cnt++;
         foreach (DALTELIX.Models.SSF_ProClass proClass in ProClassList)
         {
             var stringBuilder = new StringBuilder();
             for (int i = 0; i < tempCount; i++)
             {
                 stringBuilder.Append("—");
             }
             ListItem ddlItem = new ListItem();
             ddlItem.Text = stringBuilder.ToString() + proClass.ClassName;
             ddlItem.Value = proClass.Id.ToString();
             if (CurrentProClass.Id == proClass.Id)
             {
                 ddlItem.Selected = true;
             }
             DropDownList1.Items.Add(ddlItem);

             // Each child list is loaded and added right after its parent, so the drop-down lists
             // categories depth-first. This runs one query per category.
             var list = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + proClass.Id + "");

             GetAllSelectItem(CurrentProClass, list);
         }
         // Restores the depth so the next sibling at the caller's level is indented the same as
         // this level.
         cnt = tempCount;
     }

     #endregion

     /// <summary>
     /// 获取商品列表
     /// </summary>
     protected void GetList(int page, string classid,string type,string typevalue,string bt,string et)
     {
         // Filters are normalized before they reach the BLL: a bad category becomes "0", and an
         // unparsable date becomes "".
         classid = ClassIdFilter(classid);
         bt = DateFilter(bt);
         et = DateFilter(et);

         string isstock = "";

         // Maps type and typevalue to the isstock code. For example, type "2" with typevalue "0"
         // gives "6". Every caller in this page passes type "0", so the else branch applies and
         // isstock is "5".
         if (type == "1")
         {
             if (typevalue == "0")
             {
                 isstock = "0";
             }
             else
             {
                 isstock = "1";
             }
             
         }
         else if (type == "2")
         {
             if (typevalue == "0")
             {
                 isstock = "6";
             }
             else
             {
                 isstock = "7";
             }
             
         }
         else if (type == "3")
         {
             if (typevalue == "0")
             {
                 isstock = "4";
             }
             else
             {
                 isstock = "5";
             }
             
         }
         else
         {
             isstock = "5";
         }

         Repeater1.DataSource = DALTELIX.BLL.SSF_ProductManager.GetProductsByPrices(page, isstock, classid.ToString(), bt, et);
         Repeater1.DataBind();
     }




    /// <summary>
     /// 分页
     /// </summary>
     public void getFooter(int page, string classid, string type, string typevalue, string bt, string et)
     {
         classid = ClassIdFilter(classid);
         bt = DateFilter(bt);
         et = DateFilter(et);
         string isstock = "";

         // The same type-to-isstock mapping as GetList, so the page count matches the rows being
         // bound.
         if (type == "1")
         {
             if (typevalue == "0")
             {
                 isstock = "0";
             }
             else
             {
                 isstock = "1";
             }
         }
         else if (type == "2")
         {
             if (typevalue == "0")
             {
                 isstock = "6";
             }
             else
             {
                 isstock = "7";
             }
         }
         else if (type == "3")
         {
             if (typevalue == "0")
             {
                 isstock = "4";
             }
             else
             {
                 isstock = "5";
             }
         }
         else
         {
             isstock = "5";
         }

         int count = DALTELIX.BLL.SSF_ProductManager.GetAllSSF_ProductsListPricesPageCount(isstock, classid, bt, et);

         // A result of zero pages is raised to 1, so ddlp always has at least one item and the
         // Items[Count - 1] lookup below is valid.
         if (count == 0)
         {
             count = 1;
         }

         lblpc.Text = count.ToString();
         ddlp.Items.Clear();
         for (int i = 0; i < count; i++)
         {
             ddlp.Items.Add(Convert.ToString(i + 1));
         }

         // Clamps the selection to the last page. Example: with count 3 and page 5, "3" is
         // selected and lblp shows 3.
         ddlp.SelectedValue = page > Convert.ToInt32(ddlp.Items[ddlp.Items.Count - 1].Value) ? ddlp.Items[ddlp.Items.Count - 1].Value : page.ToString();

         lblp.Text = ddlp.SelectedValue;

         // Next and last are disabled only when page equals the page count; first and previous are
         // disabled only when page is 1.
         if (count == page)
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

     protected void hlfir_Click(object sender, EventArgs e)
     {
         // Does nothing when the page is already 1. Otherwise it rebinds page 1 with the current
         // category and dates.
         if (!lblp.Text.Equals("1"))
         {

             string classid = DropDownList1.SelectedValue.ToString();
             string bt = SearchTimeP.Text.Trim();
             string et = SearchTimeN.Text.Trim();

             getFooter(1, classid, "0", "", bt, et);
             GetList(1, classid, "0", "", bt, et);
         }
     }

     protected void hlla_Click(object sender, EventArgs e)
     {
         // Continues only when the selected page is below the item count, which means it is not
         // the last page. An empty selection becomes 9999999 so the test fails.
         if (Convert.ToInt32(ddlp.SelectedValue == "" ? "9999999" : ddlp.SelectedValue) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
         {
             string classid = DropDownList1.SelectedValue.ToString();
             string bt = SearchTimeP.Text.Trim();
             string et = SearchTimeN.Text.Trim();


             getFooter(ddlp.Items.Count, classid, "0", "", bt, et);
             GetList(ddlp.Items.Count, classid, "0", "", bt, et);
         }
     }

     protected void hlp_Click(object sender, EventArgs e)
     {
         // The label holds the current page, so "1" means there is no previous page.
         if (!lblp.Text.Equals("1"))
         {

             string classid = DropDownList1.SelectedValue.ToString();
             string bt = SearchTimeP.Text.Trim();
             string et = SearchTimeN.Text.Trim();


             getFooter(Convert.ToInt32(lblp.Text) - 1, classid, "0", "", bt, et);
             GetList(Convert.ToInt32(lblp.Text),classid, "0", "", bt, et);
         }
     }

     protected void hln_Click(object sender, EventArgs e)
     {
         // Uses the same not-on-last-page test as hlla_Click.
         if (Convert.ToInt32(ddlp.SelectedValue == "" ? "9999999" : ddlp.SelectedValue) < ddlp.Items.Count && !lblpc.Text.Equals("0"))
         {
             string classid = DropDownList1.SelectedValue.ToString();
             string bt = SearchTimeP.Text.Trim();
             string et = SearchTimeN.Text.Trim();


             getFooter(Convert.ToInt32(lblp.Text) + 1, classid, "0", "", bt, et);
             GetList(Convert.ToInt32(lblp.Text), classid, "0", "", bt, et);
         }
     }

     protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
     {
         // Jumps straight to the chosen page number with the current filter controls.
         lblp.Text = ddlp.SelectedValue;



         string classid = DropDownList1.SelectedValue.ToString();
         string bt = SearchTimeP.Text.Trim();
         string et = SearchTimeN.Text.Trim();


         getFooter(Convert.ToInt32(ddlp.SelectedValue), classid, "0", "", bt, et);
         GetList(Convert.ToInt32(ddlp.SelectedValue), classid, "0", "", bt, et);
  
     }
     /// <summary>
     /// Scales a fraction string by 100 to two decimals. Example: "0.1234" gives "12.34". "0"
     /// returns "0.00" without conversion, and non-numeric text makes Convert.ToDecimal throw.
     /// </summary>
     public string SellCount(string num)
     {
         string d = "";
         if(num!="0")
         d = (Convert.ToDecimal(num ) * 100).ToString("0.00");
         else
         return "0.00";
       
         return d;

     }
 



    protected void btnReport_Click(object sender, EventArgs e)
    {
        string classid = DropDownList1.SelectedValue.ToString();
        string bt = SearchTimeP.Text.Trim();
        string et = SearchTimeN.Text.Trim();
        // Stores the search as "pageIndex,classid,bt,et" in HidPSPC, then shows page 1 of the new
        // search.
        HidPSPC.Value = "pageIndex," + classid + "," + bt + "," + et;

        getFooter(1, classid, "0", "", bt, et);
        GetList(1, classid, "0", "", bt, et);
    }



    private static string ClassIdFilter(string classid)
    {
        int id;
        // Returns the parsed integer as text, so "007" becomes "7". Anything int.TryParse rejects
        // becomes "0", the all-categories value.
        return int.TryParse(classid, out id) ? id.ToString() : "0";
    }

    private static string DateFilter(string value)
    {
        DateTime date;
        // Returns the original text unchanged when it parses as a date. Otherwise it returns "",
        // which is how an empty date box arrives.
        return DateTime.TryParse(value, out date) ? value : "";
    }

    /// <summary>
    /// Turns a row index on the current page into an overall index at 30 rows per page. Example:
    /// with page=2 and xl=5, it returns 65. Without a page query value, it returns xl unchanged.
    /// </summary>
    public int Getpage(int xl)
    {
        if (Request.QueryString["page"] != null)
        {
            return Convert.ToInt32(Request.QueryString["page"]) * 30 + xl;
        }
        else
        {
            return xl;
        }
    }


    


}
