/*
 * Admin page for choosing the paired products and paired prices of one main product. On the first
 * visit it fills a category tree dropdown and a product dropdown. When an Id is in the query
 * string, it also loads that product and its stored pairings into Check.proList, a list held on
 * the Check type rather than on the page, so it lasts across postbacks. The first product added
 * becomes the main product; each later one goes into the list at an entered price, and the
 * repeater can remove entries. Saving joins the list into comma-separated DPNumber and DPPrice
 * strings on the main product.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;

public class Admin_alvedor_Promotion_DPSellProEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected ScriptManager ScriptManager1;
    protected DropDownList ddlProClass;
    protected DropDownList ddlProList;
    protected TextBox txtPrice;
    protected Panel plPrice;
    protected Button Button1;
    protected HiddenField hfNum;
    protected Image ProPic;
    protected Label lblPrice;
    protected Repeater rptProList;
    protected Panel plProList;
    protected UpdatePanel UpdatePanel1;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    /// <summary>
    /// Current nesting depth while GetAllSelectItem recurses; it sets how many dashes go before a
    /// category name.
    /// </summary>
    private int cnt = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A first request with no referring page is sent back to the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            // Empties the list on a fresh load so entries left from an earlier visit are not shown
            // or saved with this product.
            Check.proList = null;
            GetProClass(0, 0);
            GetAllPro();
            GetDPProList();
        }

    }

    #region 获取分类列表
    /// <summary>
    /// The selected category is the one holding product id; it is looked up before the tree is
    /// built so the walk can mark it.
    /// </summary>
    protected void GetProClass(int id, int CurID)
    {
        
        SSF_Product product = SSF_ProductManager.GetSSF_ProductById(id);

        SSF_ProClass be_id = new SSF_ProClass(); 
        if (product != null)
        {
            be_id = SSF_ProClassManager.GetSSF_ProClassById(product.ClassId); 
        }

        // Categories with Begl 0 are the top level; each child row stores its parent's Id in Begl.
        List<SSF_ProClass> BrandClassList =
            SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=0");

        GetAllSelectItem(be_id, BrandClassList);
        ddlProClass.Items.Insert(0, new ListItem("--请选择商品分类--", "0"));
    }

    /// <summary>
    /// Depth-first walk that adds each category and then, with one query per category, its
    /// children. cnt is raised for the children and restored after the loop. So a top class A, its
    /// child B and grandchild C show as "A", "—B", "——C", and A's later siblings keep no dash.
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {

        int current_cnt = cnt;

        ++cnt;

        foreach (SSF_ProClass p in ProClassList)
        {
            string nstr = "";
            for (int n = 0; n < current_cnt; n++)
            {
                nstr += "—";
            }

            ListItem oitem = new ListItem();
            oitem.Text = nstr + p.ClassName;

            oitem.Value = p.Id.ToString();


            if (CurrentProClass.Id == p.Id)
            {
                oitem.Selected = true;
            }

            ddlProClass.Items.Add(oitem);
            List<SSF_ProClass> NewProClassList =
SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + p.Id);

            GetAllSelectItem(CurrentProClass, NewProClassList);
        }

        cnt = current_cnt;
    }
    #endregion

    #region 获取所有商品
    protected void GetAllPro() {
        ddlProList.DataSource = SSF_ProductManager.GetAllSSF_Products();
        ddlProList.DataTextField = "ProName";
        ddlProList.DataValueField = "Number";
        ddlProList.DataBind();
        ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
    }
    #endregion

    #region 获取搭配商品

    protected void GetDPProList() {
        if (Request.QueryString["Id"] != null && Request.QueryString["Id"] != "") {
            plProList.Visible = true;
            int id= Convert.ToInt32(Request.QueryString["Id"]);
            SSF_Product sp = SSF_ProductManager.GetSSF_ProductById(id);
            ProPic.ImageUrl = sp.SmallPic;
            lblPrice.Text = sp.MainPrice.ToString();
            hfNum.Value = sp.Number;
            if (Check.proList == null) {
                Check.proList = new System.Collections.Generic.List<SSF_Product>();
            }
            // DPNumber and DPPrice are parallel comma lists matched by index; "P1,P2" with
            // "10,8.5" gives P1 at 10 and P2 at 8.5.
            if (sp.DPNumber != "" && sp.DPPrice != "") {
                string[] strNum = sp.DPNumber.Split(',');
                string[] strPrice = sp.DPPrice.Split(',');
                for (int i = 0; i < strNum.Length; i++) {
                    SSF_Product SProTemp = new SSF_Product();
                    SProTemp.Number = strNum[i].ToString();
                    SProTemp.MainPrice = Convert.ToDecimal(strPrice[i].ToString());
                    // The saved pairing holds only number and price, so the picture is fetched
                    // again and left empty if the product no longer exists.
                    SSF_Product spp = SSF_ProductManager.GetSSF_ProductByNumber(strNum[i].ToString());
                    if (spp != null) {
                        SProTemp.SmallPic=spp.SmallPic;
                    }
                    Check.proList.Add(SProTemp);
                }
                rptProList.DataSource = Check.proList;
                rptProList.DataBind();
            }
        }
    }

    #endregion

    #region 下拉列表框改变商品
    protected void ddlProClass_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Picking the placeholder leaves the product list unchanged.
        if (ddlProClass.SelectedValue != "0")
        {
            List<SSF_Product> sp = SSF_ProductManager.GetSSF_ProductsByYiDongClassId(Convert.ToInt32(ddlProClass.SelectedValue)) as List<SSF_Product>;
            if (sp.Count > 0)
            {
                ddlProList.DataSource = sp;
                ddlProList.DataTextField = "ProName";
                ddlProList.DataValueField = "Number";
                ddlProList.DataBind();
                ddlProList.Items.Insert(0, new ListItem("--请选择商品--", "0"));
            }
            else {
                ddlProList.Items.Clear();
                ddlProList.Items.Insert(0, new ListItem("--此分类下无商品--", "0"));
            }
        }
    }

    protected void ddlProList_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A price box appears only once a main product is set (lblPrice filled). It is prefilled
        // with the chosen product's own price, which the admin may change.
        if (lblPrice.Text != "" && ddlProList.SelectedValue != "0")
        {
            plPrice.Visible = true;
            txtPrice.Text = SSF_ProductManager.GetSSF_ProductByNumber(ddlProList.SelectedValue).MainPrice.ToString();
        }
        else {
            plPrice.Visible = false;
        }

    }

    #endregion


    #region 添加商品
    protected void Button1_Click(object sender, EventArgs e)
    {
        plProList.Visible = true;
        // With no main product yet, the chosen product becomes the main one. After that, lblPrice
        // holds its price plus "元", so later clicks add products to the pairing list instead.
        if (ddlProList.SelectedValue != "0") {
            if (lblPrice.Text != "") {
                // The price text must pass Check.IsNumberPoint with 9 and 2 before GetProList
                // converts it to decimal.
                if (Check.IsNumberPoint(txtPrice.Text, 9, 2)) {
                    GetProList(ddlProList.SelectedValue);
                }
                else {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, GetType(), "", "<script>alert('商品价格输入错误!');</script>", false);
                }
            }
            else {
                SSF_Product plt = SSF_ProductManager.GetSSF_ProductByNumber(ddlProList.SelectedValue);
                ProPic.ImageUrl = plt.SmallPic;
                lblPrice.Text = plt.MainPrice.ToString() + "元";
                hfNum.Value = ddlProList.SelectedValue; 
            }
        }
        else {
            ScriptManager.RegisterStartupScript(UpdatePanel1, GetType(), "", "<script>alert('未选择商品!');</script>", false);
        }
        // Resets the pickers after each click. The parent page's iFrameHeight is then called,
        // since the list or the main product panel may have changed size.
        ddlProClass.SelectedValue = "0";
        ddlProList.SelectedValue = "0";
        txtPrice.Text = "";
        ScriptManager.RegisterStartupScript(UpdatePanel1, GetType(), "", "<script>window.parent.iFrameHeight();</script>", false);
        
    }
    #endregion


    #region 将商品添加到集合中
    /// <summary>
    /// Stores the number, the picture from the product record and the price typed in txtPrice, not
    /// the product's catalogue price. The repeater is then rebound to the whole list.
    /// </summary>
    protected void GetProList(string number) {
        if (Check.proList == null) {
            Check.proList = new System.Collections.Generic.List<SSF_Product>();
        }
        SSF_Product sttemp = SSF_ProductManager.GetSSF_ProductByNumber(number);
        SSF_Product stdp = new SSF_Product();
        stdp.Number = number;
        stdp.SmallPic = sttemp.SmallPic;
        stdp.MainPrice = Convert.ToDecimal(txtPrice.Text.Trim());
        Check.proList.Add(stdp);
        rptProList.DataSource = Check.proList;
        rptProList.DataBind();
    }
    #endregion

    #region Repeater的itemCommand事件
    protected void rptProList_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "imgPic") {
            string number=e.CommandArgument.ToString();

            // Removes only the first entry with that number, so a product added twice needs two
            // clicks to clear.
            for (int i = 0; i < Check.proList.Count;i++ ) {
                if (Check.proList[i].Number == number) {
                    Check.proList.Remove(Check.proList[i]);
                    break;
                }
            }
            rptProList.DataSource = Check.proList;
            rptProList.DataBind();
        }
    }
    #endregion

    #region 修改
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Product SProClass = GroupPro();
        // GroupPro returns null when the list is empty, which shows the "no paired product" alert
        // instead of saving.
        if (SProClass != null && SProClass.Id != 0)
        {
            int i = SSF_ProductManager.ModifySSF_Product(SProClass);
            if (i > 0)
            {
                Check.proList = null;
                // hfMessage carries an image path and, on success, the page to go to next,
                // separated by a comma. The list is cleared only after a successful save.
                hfMessage.Value = "images/success.gif,DPSellPro.aspx";
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            ScriptManager.RegisterStartupScript(UpdatePanel1, GetType(), "", "<script>alert('未选择搭配商品!');</script>", false);
        }
    }

    /// <summary>
    /// Reloads the main product by the number in hfNum and overwrites its DPNumber and DPPrice from
    /// the list in list order. With P1 at 10 and P2 at 8.5, it gives "P1,P2" and "10,8.5".
    /// </summary>
    protected SSF_Product GroupPro()
    {
        if (Check.proList != null && Check.proList.Count > 0)
        {
            SSF_Product sOut = SSF_ProductManager.GetSSF_ProductByNumber(hfNum.Value);
            sOut.DPPrice = "";
            sOut.DPNumber = "";
            if (Check.proList.Count == 1)
            {
                sOut.DPNumber = Check.proList[0].Number;
                sOut.DPPrice = Check.proList[0].MainPrice.ToString();
            }
            else {
                foreach (SSF_Product pst in Check.proList) {
                    if (sOut.DPNumber == "")
                    {
                        sOut.DPNumber = pst.Number;
                        sOut.DPPrice = pst.MainPrice.ToString();
                    }
                    else { 
                        sOut.DPNumber = sOut.DPNumber+","+ pst.Number;
                        sOut.DPPrice = sOut.DPPrice+ "," + pst.MainPrice;
                    }
                }
            }
            return sOut;
        }
        return null;
    }
    #endregion
}
