/*
 * Serves an admin page that changes many product rows at once. On the first request it fills one
 * drop-down with the product category tree, indented by depth, and another with every brand below
 * a prompt item whose value is "0". Each button handler reads both selected values and picks one
 * of four cases: neither list set, category only, brand only, or both. It then rewrites one
 * product field for the matching rows: a text replace in ProName, Number or ProContent, a
 * percentage or fixed change to MartPrice or MainPrice, or a new ProKg value. Each outcome is
 * written to a hidden field as an image path and a page name joined by a comma.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using DALTELIX.BLL;
using DALTELIX.DAL;
using DALTELIX.Models;
public partial class Admin_alvedor_Product_ProAllEdit : System.Web.UI.Page
{
    
    /// <summary>
    /// Builds both lists only on the first request; the button handlers on later postbacks read the
    /// selections made in these lists rather than rebuilding them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request that arrives without a Referer header, such as an address typed by hand,
            // is sent to ../default.aspx. Response.Redirect ends the response, and the return
            // keeps anything below from running in this method.
            if (Request.UrlReferrer == null) { Response.Redirect("../default.aspx"); return; }
            Session["cons"] = null;
            //所有的产品类别
            GetProClass(0, 0);
            //所有的品牌属性
            GetBlank();
        }
    }
    /// <summary>
    /// 获取所有品牌
    /// </summary>
    private void GetBlank()
    {
        // Binds every brand, showing BrandName and posting Id. The prompt item is inserted after
        // DataBind because binding replaces the item list and would drop an item added earlier.
        // Its value "0" is what every button handler reads as "no brand chosen".
        IList<SSF_Brand> result = SSF_BrandManager.GetAllSSF_Brands();
        DropDownList2.DataSource = result;
        DropDownList2.DataTextField = "BrandName";
        DropDownList2.DataValueField = "Id";
        DropDownList2.DataBind();
        DropDownList2.Items.Insert(0, new ListItem("--请选择品牌--", "0"));
    }
    /// <summary>
    /// 获的全部产品类别信息
    /// </summary>
    /// <param name="id">当前产品</param>
   
    protected void GetProClass(int id, int CurID)
    {
        // Looks up the product whose category should be preselected in the tree; Page_Load passes
        // 0 here, and the CurID argument is not read in this method.
        SSF_Product CurProduct = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass CurrentProClass = new SSF_ProClass();
        // When no product is found, the blank SSF_ProClass created above is kept, so
        // GetAllSelectItem still has an object whose Id it can compare against each category.
        if (CurProduct != null)
        {
            CurrentProClass = SSF_ProClassManager.GetSSF_ProClassById(CurProduct.ClassId);
        }
        //获取所有的产品类别第一层的顶级类别
        List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");
        // Starts the walk from the rows whose Begl is 0, which are the top of the tree. Each row's
        // Begl holds its parent's Id, which is how the recursive query below finds children.
        GetAllSelectItem(CurrentProClass, ProClassList);
    }
    /// <summary>
    /// Current nesting depth while GetAllSelectItem recurses. As an instance field it starts at 0
    /// for each page object, and every call restores it on the way out.
    /// </summary>
    int cnt;
    /// <summary>
    /// Appends each entry of ProClassList to DropDownList1, and after each entry its whole subtree,
    /// so the list reads depth-first: a parent is followed at once by its descendants before its
    /// next sibling. Level is the depth on entry, cnt is raised so nested calls see one level more,
    /// and it is set back to Level after the loop so that siblings share a prefix. Example: a top
    /// category gets no prefix, its child gets "—" and a grandchild gets "——". Recursion stops
    /// where a query returns no children.
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int Level = cnt;
        cnt++;
        foreach (SSF_ProClass child in ProClassList)
        {
            // The prefix is rebuilt for every child at this depth, one dash per level; the display
            // text is the prefix plus ClassName, while the posted value stays the bare category
            // Id.
            string _space = "";
            for (int j = 0; j < Level; j++)
            {
                _space += "—";
            }
            ListItem subItem = new ListItem();
            subItem.Text = _space + child.ClassName;
            subItem.Value = child.Id.ToString();
            // Marks the entry whose Id equals the current product's category, so the list opens
            // with that category selected.
            if (CurrentProClass.Id == child.Id) subItem.Selected = true;
            DropDownList1.Items.Add(subItem);
            // One query per category. The children of this entry are loaded by Begl and walked
            // before the loop moves to the next sibling, which produces the depth-first order.
            List<SSF_ProClass> childList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + child.Id + "");
            GetAllSelectItem(CurrentProClass, childList);
        }
        cnt = Level;
    }
  
  
    /// <summary>
    /// Replaces every occurrence of the text in titile with the text in titile1 inside ProName, for
    /// the products chosen by the two lists. The replacement itself is done by SQL REPLACE on the
    /// server, so it works on the stored text.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        // SelectedValue is the chosen item's Value, a category or brand Id. If a list has no
        // items, SelectedValue is empty and Convert.ToInt32 throws before any update runs.
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        // Single quotes are doubled so that each text can sit inside a SQL string literal as
        // typed. For example, O'Neil becomes O''Neil in the statement.
        string titile = this.titile.Text.Replace("'", "''");
        string titile1 = this.titile1.Text.Replace("'", "''");
        
       
        // Both lists at 0 means no filter. The update then runs category by category, followed by
        // brand by brand for products whose ClassId matches no existing category.
        if (ClassId == 0 && BrandId == 0)
        {
            
            try
            {
                // No Begl condition here, so this covers categories at every depth and not only
                // the top ones.
                List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                foreach (SSF_ProClass child in ProClassList)
                {
                    string sql = "update SSF_Product set ProName=REPLACE(ProName,'" + titile + "','" + titile1 + "') where ClassId=" + child.Id + ";";
                    DBHelper.ExecuteCommand(sql);
                }
                IList<SSF_Brand> result = SSF_BrandManager.GetAllSSF_Brands();
                foreach (SSF_Brand c in result)
                {
                    // The NOT IN clause limits this pass to products the category pass could not
                    // reach. Without it, a product could get the replacement twice, and a second
                    // pass could change text the first pass produced. For example, replacing "a"
                    // with "aa" twice would turn "a" into "aaa".
                    string sql1 = "update SSF_Product set ProName=REPLACE(ProName,'" + titile + "','" + titile1 + "') where BrandId=" + c.Id + " and ClassId not in (select Id from SSF_ProClass);";
                    DBHelper.ExecuteCommand(sql1);
                }
                // Success is written only after both loops finish. An exception in either loop
                // skips the remaining statements and shows the fail image instead.
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e1)
            {
                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            // Matches ClassId exactly, so only products filed directly under the chosen category
            // change. Products in its subcategories keep their names.
            string cmdText = "update SSF_Product set ProName=REPLACE(ProName,'" + titile + "','" + titile1 + "') where  ClassId=" + ClassId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e2)
            {

                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
            
         
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            // Brand only: every product of that brand, whatever its category.
            string cmdText = "update SSF_Product set ProName=REPLACE(ProName,'" + titile + "','" + titile1 + "') where  BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e3)
            {

                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
          
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            // Both chosen: only products that carry this exact category and this brand at once.
            string cmdText = "update SSF_Product set ProName=REPLACE(ProName,'" + titile + "','" + titile1 + "') where  ClassId=" + ClassId + " and BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e4)
            {

                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
            
        }
    }
    /// <summary>
    /// Works like Button1_Click with the same four cases, but on the Number field. In the no-filter
    /// case the matching text is also replaced in ProNumber of the shopping cart rows.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        // Quotes are doubled for the same SQL literal reason as the product title texts in
        // Button1_Click.
        string num = this.num.Text.Replace("'", "''");
        string num1 = this.num1.Text.Replace("'", "''");

        // No filter: products are reached through every category, then through brands for products
        // without an existing category, so each product is changed once.
        if (ClassId == 0 && BrandId == 0)
        {
            try
            {
                List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                foreach (SSF_ProClass child in ProClassList)
                {
                    string sql = "update SSF_Product set Number=REPLACE(Number,'" + num + "','" + num1 + "') where ClassId=" + child.Id + ";";
                    DBHelper.ExecuteCommand(sql);
                }
                IList<SSF_Brand> result = SSF_BrandManager.GetAllSSF_Brands();
                foreach (SSF_Brand c in result)
                {
                    string sql1 = "update SSF_Product set Number=REPLACE(Number,'" + num + "','" + num1 + "') where BrandId=" + c.Id + " and ClassId not in (select Id from SSF_ProClass);";
                    DBHelper.ExecuteCommand(sql1);
                }

                //购物车产品编号
                IList<SSF_ShopCart> dsx = SSF_ShopCartManager.GetAllSSF_ShopCartsListBySql("select * from SSF_ShopCart");
                // Each cart row is updated by its own Id, one statement per row, whatever product
                // it refers to. The filtered cases below leave cart rows as they are.
                foreach (SSF_ShopCart s in dsx)
                {
                    string sql1 = "update SSF_ShopCart set ProNumber=REPLACE(ProNumber,'" + num + "','" + num1 + "') where Id=" + s.Id + ";";
                    DBHelper.ExecuteCommand(sql1);
                }

                // This case reports through hfMessage, while the filtered cases below report
                // through hfMessage1.
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e5)
            {

                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            // Category only, by exact ClassId, so products in its subcategories are not included.
            string cmdText = "update SSF_Product set Number=REPLACE(Number,'" + num + "','" + num1 + "') where  ClassId=" + ClassId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage1.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e6)
            {

                hfMessage1.Value = "images/fail.gif,ProAllEdit.aspx";
            }
           
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            // Brand only: every product with this BrandId.
            string cmdText = "update SSF_Product set Number=REPLACE(Number,'" + num + "','" + num1 + "') where  BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage1.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e7)
            {

                hfMessage1.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            // Both chosen: products must match the category and the brand together.
            string cmdText = "update SSF_Product set Number=REPLACE(Number,'" + num + "','" + num1 + "') where  ClassId=" + ClassId + " and BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage1.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e8)
            {

                hfMessage1.Value = "images/fail.gif,ProAllEdit.aspx";
            }
         
        }
    }
    /// <summary>
    /// Works like Button1_Click with the same four cases, but replaces the text in miao with miao1
    /// inside ProContent. The filtered cases report through hfMessage2.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        string miao = this.miao.Text.Replace("'", "''");
        string miao1 = this.miao1.Text.Replace("'", "''");
        
        
        if (ClassId == 0 && BrandId == 0)
        {
                    try
                    {
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        // In SQL Server, REPLACE does not accept text or ntext arguments. The cast
                        // to nvarchar(max) lets the statement run on such a column, and the result
                        // is stored back into ProContent.
                        string sql = "update SSF_Product set ProContent=REPLACE(cast(ProContent AS nvarchar(max)),'" + miao + "','" + miao1 + "') where ClassId=" + child.Id + ";";
                        DBHelper.ExecuteCommand(sql);
                    }
                    IList<SSF_Brand> result = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand c in result)
                    {
                        // Same NOT IN restriction as in Button1_Click, so products already reached
                        // through a category are not replaced a second time.
                        string sql1 = "update SSF_Product set ProContent=REPLACE(cast(ProContent AS nvarchar(max)),'" + miao + "','" + miao1 + "') where BrandId=" + c.Id + " and ClassId not in (select Id from SSF_ProClass);";
                        DBHelper.ExecuteCommand(sql1);
                    }
                    hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e9)
                {
                    
                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
               
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            // Category only, matched by exact ClassId.
            string cmdText = "update SSF_Product set ProContent=REPLACE(cast(ProContent AS nvarchar(max)),'" + miao + "','" + miao1 + "') where  ClassId=" + ClassId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage2.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e10)
            {

                hfMessage2.Value = "images/fail.gif,ProAllEdit.aspx";
            }
         
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            // Brand only: every product with this BrandId.
            string cmdText = "update SSF_Product set ProContent=REPLACE(cast(ProContent AS nvarchar(max)),'" + miao + "','" + miao1 + "') where  BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage2.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e11)
            {

                hfMessage2.Value = "images/fail.gif,ProAllEdit.aspx";
            }
           
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            // Both chosen: products must match the category and the brand together.
            string cmdText = "update SSF_Product set ProContent=REPLACE(cast(ProContent AS nvarchar(max)),'" + miao + "','" + miao1 + "') where  ClassId=" + ClassId + " and BrandId=" + BrandId + ";";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage2.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e12)
            {

                hfMessage2.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
    }
    /// <summary>
    /// Changes MartPrice by the percentage typed in main. A RadioButtonList1 value of "0" raises
    /// the price, and any other value lowers it.
    /// </summary>
    protected void Button4_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        decimal main = 0;
        // An empty box leaves the percentage at 0, so prices are written back unchanged. Text that
        // is not a number makes Convert.ToDecimal throw here, before any try block.
        if (this.main.Text != "")
        {
            main= Convert.ToDecimal(this.main.Text);
        }
        if (ClassId == 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList1.SelectedValue == "0")
            {
                try
                {
                    // Unlike the text replaces, prices are read into objects, computed in C#
                    // decimal arithmetic and then written back one product at a time by Id.
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.ClassId == 0 && p.BrandId == 0)
                            {
                                if (p.MartPrice == 0) { p.MartPrice = (p.MartPrice + Convert.ToDecimal(main)) / 100; }
                                else { p.MartPrice = p.MartPrice + p.MartPrice * Convert.ToDecimal(main) / 100; }
                                sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }
                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        // GetSSF_ProductsByYiDongClassId supplies the products of each category in
                        // turn, and each one gets its own update statement.
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.MartPrice == 0) { p.MartPrice = (p.MartPrice + Convert.ToDecimal(main)) / 100; }
                            else { p.MartPrice = p.MartPrice + p.MartPrice * Convert.ToDecimal(main) / 100; }
                            // Example: a MartPrice of 200 with main at 10 becomes 200 + 200 * 10 /
                            // 100 = 220.
                            sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    // Success is reported in hfMessage3, while a failure in this case is written
                    // to hfMessage.
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e13)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
            else
            {
                // The lowering branch repeats the same passes with subtraction.
                try
                {
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.ClassId == 0 && p.BrandId == 0)
                            {
                                if (p.MartPrice == 0) { p.MartPrice = (p.MartPrice - Convert.ToDecimal(main)) / 100; }
                                else { p.MartPrice = p.MartPrice - p.MartPrice * Convert.ToDecimal(main) / 100; }
                                sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }
                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.MartPrice == 0) { p.MartPrice = (p.MartPrice - Convert.ToDecimal(main)) / 100; }
                            else { p.MartPrice = p.MartPrice - p.MartPrice * Convert.ToDecimal(main) / 100; }
                            // Example: a MartPrice of 200 with main at 10 becomes 200 - 200 * 10 /
                            // 100 = 180.
                            sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e13)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList1.SelectedValue == "0")
            {
                // Category only: the products come from GetSSF_ProductsByYiDongClassId for the
                // chosen category.
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    p.MartPrice = p.MartPrice + p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                    // Each product has its own try, so one failed update does not stop the rest.
                    // The hidden field shows the outcome of the last product written, and it is
                    // not set at all when no product matches.
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    // Lowering by the same rule: a MartPrice of 50 with main at 20 becomes 50 - 10
                    // = 40.
                    p.MartPrice = p.MartPrice - p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }

                
            }
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            string sql = "";
            // The brand filter reads products through a SQL string, whereas the category filter
            // above uses GetSSF_ProductsByYiDongClassId.
            string cmdText = " select * from  dbo.SSF_Product where BrandId=" + BrandId;
            if (RadioButtonList1.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MartPrice = p.MartPrice + p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + " where  Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MartPrice = p.MartPrice - p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            string sql = "";
            // Both chosen: only products that carry this category and this brand together are read
            // and repriced.
            string cmdText = "select * from  dbo.SSF_Product where ClassId=" + ClassId + " and BrandId=" + BrandId;
            if (RadioButtonList1.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MartPrice = p.MartPrice + p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MartPrice = p.MartPrice - p.MartPrice * Convert.ToDecimal(main) / 100;
                    sql = "update SSF_Product set MartPrice=" + p.MartPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e13)
                    {

                        hfMessage3.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Works like Button4_Click, but on MainPrice, with the percentage from mainprice and the
    /// direction from RadioButtonList2. The filtered cases report through hfMessage4.
    /// </summary>
    protected void Button5_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        decimal mainprice = 0;
        // An empty box means 0, so prices come back unchanged. Text that is not a number throws
        // before any try block.
        if (this.mainprice.Text != "")
        {
            mainprice = Convert.ToDecimal(this.mainprice.Text);
        }
        if (ClassId == 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList2.SelectedValue == "0")
            {
                try
                {
                    // Raising without a filter runs a brand pass and then a category pass, writing
                    // each new price by product Id.
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.ClassId == 0 && p.BrandId == 0)
                            {
                                if (p.MainPrice == 0) { p.MainPrice = (p.MainPrice + Convert.ToDecimal(mainprice)) / 100; }
                                else { p.MainPrice = p.MainPrice + p.MainPrice * Convert.ToDecimal(mainprice) / 100; }
                                sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }

                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.MainPrice == 0) { p.MainPrice = (p.MainPrice + Convert.ToDecimal(mainprice)) / 100; }
                            else { p.MainPrice = p.MainPrice + p.MainPrice * Convert.ToDecimal(mainprice) / 100; }
                            sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e14)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
            else
            {
                // Lowering without a filter: every product of each existing brand is lowered
                // first, and then the category pass handles the products left over.
                try
                {
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        // In this lowering pass, each product of the brand is lowered with no
                        // further condition on its category.
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.MainPrice == 0) { p.MainPrice = (p.MainPrice - Convert.ToDecimal(mainprice)) / 100; }
                            else { p.MainPrice = p.MainPrice - p.MainPrice * Convert.ToDecimal(mainprice) / 100; }
                            sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        IList<SSF_Product> dsm2 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm2)
                        {
                            // Products whose BrandId belongs to a loaded brand were already
                            // lowered in the brand loop, so they are skipped here and each product
                            // is lowered once. Example: 150 with mainprice at 20 becomes 150 - 150
                            // * 20 / 100 = 120 once, rather than 96 after a second pass.
                            if (!bnd.Any(x => x.Id == p.BrandId))
                            {
                                if (p.MainPrice == 0) { p.MainPrice = (p.MainPrice - Convert.ToDecimal(mainprice)) / 100; }
                                else { p.MainPrice = p.MainPrice - p.MainPrice * Convert.ToDecimal(mainprice) / 100; }
                                sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }
                    }
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e15)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList2.SelectedValue == "0")
            {
                // Category only: the products come from GetSSF_ProductsByYiDongClassId for the
                // chosen category.
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    // Example: a MainPrice of 80 with mainprice at 25 becomes 80 + 20 = 100.
                    p.MainPrice = p.MainPrice + p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                    // There is one try per product, so the last product's result decides what
                    // hfMessage4 shows.
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            string sql = "";
            // Brand only: this query selects every product with the chosen BrandId for both
            // directions.
            string cmdText = " select * from  dbo.SSF_Product where BrandId=" + BrandId;

            if (RadioButtonList2.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice + p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            string sql = "";
            // Both chosen: only products that match this category and this brand are repriced.
            string cmdText = "select * from  dbo.SSF_Product where ClassId=" + ClassId + " and BrandId=" + BrandId;
            if (RadioButtonList2.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice + p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - p.MainPrice * Convert.ToDecimal(mainprice) / 100;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage4.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e15)
                    {

                        hfMessage4.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Adds or subtracts the fixed amount in txtnum to MainPrice instead of a percentage. A
    /// RadioButtonList3 value of "0" adds. The filtered cases report through hfMessage5.
    /// </summary>
    protected void Button6_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        // An empty box keeps the amount at 0.00M, so prices do not change. Example: a price of
        // 99.50 with 5 entered becomes 104.50 when adding and 94.50 when subtracting.
        decimal txtnum = 0.00M;
        if (this.txtnum.Text != "")
        {
            txtnum = Convert.ToDecimal(this.txtnum.Text);
        }
        if (ClassId == 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList3.SelectedValue == "0")
            {
                try
                {
                    // No filter: a brand pass runs, followed by a category pass in which every
                    // product of each category is moved by the amount.
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.ClassId == 0 && p.BrandId == 0)
                            {
                                p.MainPrice = p.MainPrice + txtnum;
                                sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }
                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm1)
                        {
                            // Adds the plain amount with no scaling by the current price, so every
                            // product moves by the same sum.
                            p.MainPrice = p.MainPrice + txtnum;
                            sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e16)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
            else
            {
                try
                {
                    List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                    IList<SSF_Brand> bnd = SSF_BrandManager.GetAllSSF_Brands();
                    foreach (SSF_Brand b in bnd)
                    {
                        string cmdText = " select * from  dbo.SSF_Product where BrandId=" + b.Id;
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                        foreach (SSF_Product p in dsm1)
                        {
                            if (p.ClassId == 0 && p.BrandId == 0)
                            {
                                p.MainPrice = p.MainPrice - txtnum;
                                sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                                DBHelper.GetScalar(sql);
                            }
                        }
                    }
                    foreach (SSF_ProClass child in ProClassList)
                    {
                        IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(child.Id);
                        foreach (SSF_Product p in dsm1)
                        {
                            // Subtraction is not clamped, so a price below the amount becomes
                            // negative. Example: 3.00 minus 5 gives -2.00.
                            p.MainPrice = p.MainPrice - txtnum;
                            sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                            DBHelper.GetScalar(sql);
                        }
                    }
                    hfMessage3.Value = "images/success.gif,ProAllEdit.aspx";
                }
                catch (Exception e16)
                {

                    hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
                }
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            string sql = "";
            if (RadioButtonList3.SelectedValue == "0")
            {
                // Category only: the products come from GetSSF_ProductsByYiDongClassId for the
                // chosen category.
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice + txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                    // There is one try per product, so the last product's result is what
                    // hfMessage5 shows.
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(ClassId);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            string sql = "";
            // Brand only: the same query feeds both the adding and the subtracting branch.
            string cmdText = " select * from  dbo.SSF_Product where BrandId=" + BrandId;

            if (RadioButtonList3.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice + txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + " where  Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            string sql = "";
            // Both chosen: only products that carry the chosen category and brand together are
            // moved.
            string cmdText = "select * from  dbo.SSF_Product where ClassId=" + ClassId + " and BrandId=" + BrandId;
            if (RadioButtonList3.SelectedValue == "0")
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice + txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
            else
            {
                IList<SSF_Product> dsm1 = SSF_ProductManager.GetSSF_ProductsListBySql(cmdText);
                foreach (SSF_Product p in dsm1)
                {
                    p.MainPrice = p.MainPrice - txtnum;
                    sql = "update SSF_Product set MainPrice=" + p.MainPrice + "where Id=" + p.Id + "";
                    try
                    {
                        DBHelper.GetScalar(sql);
                        hfMessage5.Value = "images/success.gif,ProAllEdit.aspx";
                    }
                    catch (Exception e16)
                    {

                        hfMessage5.Value = "images/fail.gif,ProAllEdit.aspx";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Sets ProKg to the text in txtg for the chosen products, overwriting the old value instead of
    /// replacing part of it. The filtered cases report through hfMessage6.
    /// </summary>
    protected void Button7_Click(object sender, EventArgs e)
    {
        int ClassId = Convert.ToInt32(DropDownList1.SelectedValue.ToString());
        int BrandId = Convert.ToInt32(DropDownList2.SelectedValue.ToString());
        // Quotes are doubled so the text can sit inside the SQL string literal. An empty box
        // writes an empty string.
        string txtg = this.txtg.Text.Replace("'", "''");
        if (ClassId == 0 && BrandId == 0)
        {
            try
            {
                // This pass sets the value for products in every category, at any depth.
                List<SSF_ProClass> ProClassList = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass");
                foreach (SSF_ProClass child in ProClassList)
                {
                    string sql = "update SSF_Product set ProKg='" + txtg + "' where ClassId=" + child.Id + "";
                    DBHelper.ExecuteCommand(sql);
                }
                IList<SSF_Brand> result = SSF_BrandManager.GetAllSSF_Brands();
                foreach (SSF_Brand c in result)
                {
                    // This brand pass has no NOT IN condition, so a product in an existing
                    // category with an existing brand is written twice. Because the value is
                    // assigned and not shifted, the second write gives the same result.
                    string sql1 = "update SSF_Product set ProKg='" + txtg + "' where BrandId=" + c.Id + "";
                    DBHelper.ExecuteCommand(sql1);
                }
                // Success is shown only after both loops finish. Any exception skips the rest and
                // shows the fail image in hfMessage.
                hfMessage.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e17)
            {

                hfMessage.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (ClassId != 0 && BrandId == 0)
        {
            // Category only, matched by exact ClassId, so subcategory products keep their old
            // ProKg.
            string cmdText = "update SSF_Product set ProKg='" + txtg + "' where ClassId=" + ClassId + "";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage6.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e18)
            {

                hfMessage6.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (BrandId != 0 && ClassId == 0)
        {
            // Brand only: every product with this BrandId gets the new value.
            string cmdText = "update SSF_Product set ProKg='" + txtg + "' where BrandId=" + BrandId + "";
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage6.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e19)
            {

                hfMessage6.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
        else if (BrandId != 0 && ClassId != 0)
        {
            // Both chosen: only products that match the category and the brand together get the
            // new value.
            string cmdText = "update SSF_Product set ProKg='" + txtg + "' where ClassId=" + ClassId + " and  BrandId=" + BrandId;
            try
            {
                DBHelper.ExecuteCommand(cmdText);
                hfMessage6.Value = "images/success.gif,ProAllEdit.aspx";
            }
            catch (Exception e20)
            {

                hfMessage6.Value = "images/fail.gif,ProAllEdit.aspx";
            }
        }
    }
}
