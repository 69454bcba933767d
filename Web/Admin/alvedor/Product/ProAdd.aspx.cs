/*
 * Lets an admin add a product. On the first GET, GetProAddInitial fills the class drop-down, the
 * kind list, the default values, the category tree and the tag list. A click on either button
 * builds a product from the posted form in CreateProduct and saves it. The Id returned for the new
 * product is then used to write its specification rows, attributes, member-level prices and tag
 * links. hfMessage ends up holding an image path and an optional redirect URL. Two fields carry
 * state between methods: cnt holds the indentation depth during the recursive drop-down build, and
 * treestr is filled by GetSelectTree just before CreateProduct reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Aadmin_Index_Content_ProAdd : System.Web.UI.Page
{
    /// <summary>
    /// Comma-joined values of the checked category tree nodes. It starts empty on each request, and
    /// GetSelectTree overwrites it only when at least one node is checked.
    /// </summary>
    private string treestr = "";
    /// <summary>
    /// Current nesting depth while GetAllSelectItem recurses. Each call puts it back to its entry
    /// value before returning, so sibling classes share one depth.
    /// </summary>
    private int cnt;
    protected void Page_Load(object sender, EventArgs e)
    {
        // Response.Redirect with only a URL ends the response, so a request with no referrer never
        // reaches the initialisation below.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        // Lists are filled only on the first load. On postback, ViewState keeps the items and the
        // admin's entries, and refilling would add the drop-down items a second time.
        if (!IsPostBack)
        {
            GetProAddInitial();
        }
    }
    protected void GetProAddInitial()
    {
        GetProClass(0,0);
        GetProKind();
        InitSet();
        CreateTree();
        GetProTag();
    }
    /// <summary>
    /// A bound "0" gets the first label, and any other text, including an empty one, gets the
    /// second. The same rule holds for the repeater in the next handler.
    /// </summary>
    protected void rptMemberDJPriceReSet_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.AlternatingItem
            || e.Item.ItemType == ListItemType.Item)
        {
            Label lb = (Label)e.Item.FindControl("Label1");
            if (lb.Text.Trim() == "0")
            {
                lb.Text = "否(按积分升级)";
            }
            else
            {
                lb.Text = "是(自定义会员类型)";
            }
        }
    }
    protected void rptMemberDLStandar_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.AlternatingItem
            || e.Item.ItemType == ListItemType.Item)
        {
            Label lbTx = (Label)e.Item.FindControl("lblIstx");
            if (lbTx.Text.Trim() == "0")
            {
                lbTx.Text = "否(按积分升级)";
            }
            else
            {
                lbTx.Text = "是(自定义会员类型)";
            }
        }
    }

    /// <summary>
    /// Builds the class drop-down from the root classes, whose Begl is 0. When id matches a
    /// product, that product's class is preselected. Otherwise cproc stays a freshly constructed
    /// class.
    /// </summary>
    protected void GetProClass(int id,int CurID)
    {
        SSF_Product ssproc = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass cproc=new SSF_ProClass();
        if (ssproc != null)
        {
            cproc = SSF_ProClassManager.GetSSF_ProClassById(ssproc.ClassId);
        }
        List<SSF_ProClass> lit = SSF_ProClassManager.GetSSF_ProClassesListBySqls("select Id,ClassName,Begl,OrderId,KindId from SSF_ProClass where Begl=0");
        // With no root classes at all, a startup script shows an alert and sends the browser to
        // the class-add page instead of building an empty list.
        if (lit.Count > 0)
        {
            GetAllSelectItem(cproc,lit);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请先添加商品所属分类！');location.href='ClassAdd.aspx?i=2';</script>", false);
        }
    }
    /// <summary>
    /// Depth-first walk that adds each class and then its children, which are found through Begl
    /// equal to the class Id. The depth is prefixed as dashes. For example, root A gives "A", its
    /// child B gives "—B", and B's child C gives "——C".
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        // x keeps this level's depth for both the prefix and the restore at the end. The increment
        // means the recursive calls indent one step deeper.
        int x = this.cnt;
        this.cnt++;
        foreach (SSF_ProClass item in ProClassList)
        {
            string _nbsp = "";
            for (int i = 0; i < x; i++)
            {
                _nbsp += "—";
            }
            ListItem li = new ListItem();
            li.Text = _nbsp + item.ClassName;
            li.Value = item.Id.ToString();
            if (CurrentProClass.Id == item.Id)
            {
                li.Selected = true;
            }
            // The class's KindId is added as a "kind" attribute of the rendered option. Attributes
            // of a ListItem are not kept in ViewState, so they exist only in the first-load HTML.
            li.Attributes.Add("kind", item.KindId.ToString());
            ddlClass.Items.Add(li);
            List<SSF_ProClass> templist = SSF_ProClassManager.GetSSF_ProClassesListBySqls("select Id,ClassName,Begl,OrderId,KindId from SSF_ProClass where Begl=" + item.Id);
            GetAllSelectItem(CurrentProClass, templist);

        }
        cnt = x;
    }

    /// <summary>
    /// Adds every class with Begl 0 as a top node, and CreateClild fills each subtree recursively.
    /// SelectAction None stops the node text from posting back, and the choices are read later
    /// through CheckedNodes.
    /// </summary>
    protected void CreateTree()
    {
        List<SSF_ProClass> list = SSF_ProClassManager.GetAllSSF_ProClasses() as List<SSF_ProClass>;
        foreach (SSF_ProClass sd in list)
        {
            if (sd.Begl == 0)
            {
                TreeNode tn = new TreeNode();
                tn.SelectAction = TreeNodeSelectAction.None;
                tn.Text = sd.ClassName;
                tn.Value = sd.Id.ToString();
                CreateClild(sd.Id, tn);
                tvProClass.Nodes.Add(tn);
            }
        }
    }
    protected void CreateClild(int id, TreeNode pt)
    {
        List<SSF_ProClass> list = SSF_ProClassManager.GetFirSSF_ProClass(id) as List<SSF_ProClass>;
        foreach (SSF_ProClass sd in list)
        {
            TreeNode tn = new TreeNode();
            tn.SelectAction = TreeNodeSelectAction.None;
            tn.Text = sd.ClassName;
            tn.Value = sd.Id.ToString();
            CreateClild(sd.Id, tn);
            pt.ChildNodes.Add(tn);
        }
    }
    /// <summary>
    /// Joins the checked node values in tree order. For example, checked nodes 3 and 7 give "3,7".
    /// With nothing checked, treestr keeps its earlier value.
    /// </summary>
    protected void GetSelectTree()
    {
        if (tvProClass.CheckedNodes.Count > 0)
        {
            treestr = "";
            foreach (TreeNode node in tvProClass.CheckedNodes)
            {
                // The first value goes in without a comma, and every later one is appended after a
                // comma, so there is no trailing separator.
                if (treestr=="")
                {
                    treestr = node.Value;
                    continue;
                }
                treestr = treestr+","+node.Value;
            }
        }
    }
    protected void GetProKind()
    {
        // The placeholder has value "0" and info "0". Every real kind option carries its BrandId
        // in the "info" attribute.
        ListItem li = new ListItem();
        li.Text = "--请选择--";
        li.Value = "0";
        li.Attributes.Add("info", "0");
        this.ddlProKind.Items.Add(li);
        List<SSF_ProKind> lists = SSF_ProKindManager.GetAllSSF_ProKinds().ToList();
        foreach (var item in lists)
        {
            li = new ListItem();
            li.Text = item.KindName;
            li.Value = item.Id.ToString();
            li.Attributes.Add("info", item.BrandId);
            ddlProKind.Items.Add(li);
        }
    }
    /// <summary>
    /// Fills defaults from the generated product number, the highest order id and settings row 1.
    /// </summary>
    public void InitSet()
    {
        // 生成货号 排序
        Number.Text = SSF_ProductManager.Random();
        OrderId.Text = SSF_ProductManager.GetMaxOrderId().ToString();
        SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
        // JFNum is prefilled only when PJFType is 1. Both hidden fields always receive the type
        // and count.
        if (set.PJFType == 1)
        {
            JFNum.Text = set.PJFNum.ToString();
        }
        hidJFtp.Value = set.PJFType.ToString();
        hidJFct.Value = set.PJFNum.ToString();
        Stocks.Text = set.PStocks.ToString();
        ProKg.Text = set.PProKg.ToString();
        WightType.Text = set.IsWightType;
        if (set.PToNew == 1)
        {
            ToNew.Checked = true;
        }
        if (set.PToGood == 1)
        {
            ToGood.Checked = true;
        }
        if (set.PToHotX == 1)
        {
            ToHotX.Checked = true;
        }
        if (set.PToHotP == 1)
        {
            ToHotP.Checked = true;
        }
        SeeNum.Text = set.PSeeNum.ToString();
        txtSellNum.Text = set.PSellNum.ToString();
        // Binds the two member-level repeaters. AddPrice later reads the rows of
        // rptMemberDJPriceReSet.
        proSVInitial();
        KeyList.DataSource = SSF_SearchKeyManager.GetAllSSF_SearchKeys().ToList<SSF_SearchKey>();
        KeyList.DataTextField = "SearchKey";
        KeyList.DataValueField = "Id";
        KeyList.DataBind();
        Brand.DataSource = SSF_BrandManager.GetBrands();
        Brand.DataTextField = "BrandName";
        Brand.DataValueField = "Id";
        Brand.DataBind();
    }
    //商品属性和规格
    public void proSVInitial()
    {
        //属性价格
        rptMemberDJPriceReSet.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        // Both repeaters get their own call for the member-level list, one row per level.
        rptMemberDJPriceReSet.DataBind();
        //属性库存
        rptMemberDLStandar.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        rptMemberDLStandar.DataBind();
    }
    /// <summary>
    /// For each outer row, the standard id is read from HiddenField3 to bind that standard's values
    /// into the inner repeater. int.Parse throws if the hidden value is empty or not numeric.
    /// </summary>
    protected void rptSvalueALL_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptSvalueOnlys = (Repeater)e.Item.FindControl("rptSvalueOnlys");
        HiddenField hfid = (HiddenField)e.Item.FindControl("HiddenField3");
        int sid = int.Parse(hfid.Value);
        rptSvalueOnlys.DataSource = SSF_StandardValueManager.GetSSF_StandardValueBySid(sid);
        rptSvalueOnlys.DataBind();
    }
    //生成商品实例
    protected SSF_Product CreateProduct()
    {
        SSF_Product product = null;
        // An empty selected value makes Convert.ToInt32 throw a FormatException before any product
        // is built.
        int ProClassId = Convert.ToInt32(ddlClass.SelectedValue);
        SSF_ProClass pclass = SSF_ProClassManager.GetSSF_ProClassById(ProClassId);
        product = new SSF_Product();
        product.ProName = ProName.Text.Trim();
        product.Number = Number.Text.Trim();
        // Both prices default to 0 and are replaced only when their textbox is not empty.
        product.MainPrice = new decimal(0);
        product.MartPrice = new decimal(0);
        product.ClassId = ProClassId;
        // The raw posted value of the kind drop-down, "0" for the placeholder, is stored as
        // HT_Long.
        product.HT_Long = Request["ddlProKind"].ToString();
        if (MainPrice.Text != "")
        {
            product.MainPrice = Convert.ToDecimal(MainPrice.Text.Trim());
        }
        if (MartPrice.Text != "")
        {
            product.MartPrice = Convert.ToDecimal(MartPrice.Text.Trim());
        }
        product.OrderId = Convert.ToInt32(OrderId.Text.Trim());
        product.BrandId = Convert.ToInt32(Request["Brand"]);
        product.ProDW = this.ProDW.Text;
        product.ProKg = Convert.ToDecimal(this.ProKg.Text.Trim());
        product.ProSContent = ProSContent.Value.Trim();
        SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
        product.BigPic = hidMainImages.Value;
        // Thumbnail and normal-size paths are made only when a main image was posted. Each path is
        // the folder plus the name that PicLogicPart returns for that folder and suffix.
        if (product.BigPic != "")
        {
            product.SmallPic = "/Files/SmallPic/" + UpImg.PicLogicPart(product.BigPic, set, "/Files/SmallPic/", "smp");
            product.FY_Big = "/Files/NormalPic/" + UpImg.PicLogicPart(product.BigPic, set, "/Files/NormalPic/", "nop");
        }
        // Extra pictures are saved immediately, keyed by the product number, before the product
        // row itself exists.
        AddOtherPic(product, set);
        product.Trait = Trait.Text.Trim();
        product.Keyword = Keyword.Text.Trim();
        product.Description = Description.Value.Trim();
        product.ProContent = ProContent.Value;
        product.JFOK = 0;
        product.JFNum = 0;
        if (JFOK.Checked)
        {
            product.JFOK = 1;
            // A blank points box is read as 0, but only when JFOK is checked. Otherwise JFOK and
            // JFNum stay 0.
            product.JFNum = Convert.ToInt32(JFNum.Text.Trim() == "" ? "0" : JFNum.Text.Trim());
        }
        product.ToGood = 0;
        if (ToGood.Checked)
        {
            product.ToGood = 1;
        }
        product.ToHotP = 0;
        if (ToHotP.Checked)
        {
            product.ToHotP = 1;
        }
        product.ToHotX = 0;
        if (ToHotX.Checked)
        {
            product.ToHotX = 1;
        }
        product.ToNew = 0;
        if (ToNew.Checked)
        {
            product.ToNew = 1;
        }
        product.OnRack = 0;
        if (OnRack.Checked)
        {
            product.OnRack = 1;
        }
        product.AddDate = DateTime.Now;
        product.Stocks =
              Convert.ToInt32(Stocks.Text.Trim());
        // MinStocks comes from the settings, not from the form.
        product.MinStocks = Convert.ToInt32(set.PStocks);
        // This call must come before the next line, because treestr is only filled here.
        GetSelectTree();
        product.Oc = treestr;
        product.IsCx = 0;
        product.SearchKey = "";
        // Every piece is appended with a comma, and then the last comma is cut off. For example,
        // "a,b" becomes "a,b," and then "a,b". An empty hidden value gives ",", whose comma is at
        // index 0, so it is not removed.
        string[] SearchKey = hidMoreKeyWord.Value.Split(',');
        foreach (string str in SearchKey)
        {
            product.SearchKey = product.SearchKey + str + ",";
        }
        if (product.SearchKey.IndexOf(",") > 0)
        {
            product.SearchKey = product.SearchKey.Remove(product.SearchKey.LastIndexOf(","));
        }
        product.SeeNum = 0;
        product.SellNum = 0;
        product.SeeNumF = Convert.ToInt32(SeeNum.Text.Trim());
        product.SellNumF = Convert.ToInt32(txtSellNum.Text.Trim());
        // rdoUnUses selects special member pricing, and rbtnReWK then chooses discount over fixed
        // price. The same radios decide what AddPrice writes.
        if (rdoUnUses.Checked == true)
        {
            if (rbtnReWK.Checked == true)
            {
                product.MemberPriceOrDiscount = (int)PriceProType.Discount;
            }
            else
            {
                product.MemberPriceOrDiscount = (int)PriceProType.Price;
            }
        }
        else
        {
            product.MemberPriceOrDiscount = (int)PriceProType.NoUseSpecial;
        }
        product.TagId = GetTagIdList();

        return product;
    }
    //商品属性
    protected bool AddProAtt(int proId)
    {
        // The result is true if at least one attribute row was added. It is false for an empty
        // hidden value or when no add returned an object.
        bool res = false;
        string pro = hidMoreProperty.Value;
        if (pro != "")
        {
            // Entries are separated by ";" and have the form "x:valueId", and only the part after
            // the colon is stored. Empty entries and "0" entries are skipped. An entry without a
            // colon throws IndexOutOfRangeException.
            foreach (string item in pro.Split(';'))
            {
                if (item != "" && item != "0")
                {
                    SSF_ProAttributeValue sppa = new SSF_ProAttributeValue();
                    sppa.AttributeValueId = item.Split(':')[1];
                    sppa.ProId = proId;
                    if ((SSF_ProAttributeValueManager.AddSSF_ProAttributeValue(sppa)) != null)
                    {
                        res = true;
                    }
                }
            }
        }
        return res;
    }
    //商品规格
    private void AddStander(SSF_Product newpro)
    {
        //商品规格和库存，价格，重量
        string tj = hidStandar.Value;
        // Entries in hidStandarPrice line up by position with the ";" entries of hidStandar,
        // counting empty ones. Each spec entry reads as
        // SNember:StandardValueId:BPrice:SPrice:OWeight:Stock.
        string price = hidStandarPrice.Value;
        int pronum = 0;
        //规格
        if (tj != "")
        {
            for (int i = 0; i < tj.Split(';').Length; i++)
            {
                if (tj.Split(';')[i] != "")
                {
                    string standar = tj.Split(';')[i];
                    SSF_ProStandardValue value = new SSF_ProStandardValue();
                    value.SNember = standar.Split(':')[0];
                    value.StandardValueId = standar.Split(':')[1];
                    value.ProId = newpro.Id;
                    value.BPrice = Convert.ToDecimal(standar.Split(':')[2]);
                    value.SPrice = Convert.ToDecimal(standar.Split(':')[3]);
                    // A price entry such as "10:1;8:2" is turned into "10,8;1,2", with all prices,
                    // a semicolon, and then all level ids. "undefined" or an empty entry gives an
                    // empty MPList.
                    if (price.Split(',')[i] != "undefined")
                    {
                        if (price.Split(',')[i] != "")
                        {
                            string prices = "";
                            string lvid = "";
                            foreach (string pri in price.Split(',')[i].Split(';'))
                            {
                                if (pri != "")
                                {
                                    prices += pri.Split(':')[0] + ",";
                                    lvid += pri.Split(':')[1] + ",";
                                }
                            }
                            if (prices != "")
                            {
                                prices = prices.Substring(0, prices.Length - 1);
                                lvid = lvid.Substring(0, lvid.Length - 1);
                                value.MPList = prices + ";" + lvid;
                            }
                        }
                        else
                        {
                            value.MPList = "";
                        }
                    }
                    else
                    {
                        value.MPList = "";
                    }
                    value.Stock = Convert.ToInt32(standar.Split(':')[5]);
                    value.OWeight = Convert.ToDecimal(standar.Split(':')[4]);
                    // Spec stocks are summed so the product total can reflect them.
                    pronum = pronum + value.Stock;
                    value.StandardValueId = value.StandardValueId != "" ? value.StandardValueId : "";
                    SSF_ProStandardValueManager.AddSSF_ProStandardValue(value);
                }
            }
        }
        // A nonzero sum replaces the stock typed on the form. The product is modified in every
        // case, even when no specs were posted.
        if (pronum != 0)
        {
            newpro.Stocks = pronum;
        }
        SSF_ProductManager.ModifySSF_Product(newpro);
    }
    //添加商品属性价格（会员等级）
    private void AddPrice(SSF_Product newpro)
    {
        // Runs only with special pricing on. Each repeater row is one member level, and each row
        // stores either a discount or a price, with the other set to 0. decimal.Parse throws on a
        // blank or non-numeric box.
        if (rdoUnUses.Checked == true)
        {
            foreach (RepeaterItem ri in rptMemberDJPriceReSet.Items)
            {
                HiddenField hid = (HiddenField)ri.FindControl("HiddenField1");
                TextBox hideing = (TextBox)ri.FindControl("TextBox1");
                TextBox hidePrice = (TextBox)ri.FindControl("TextBox2");
                SSF_ProPriceForMemberLevel popml = new SSF_ProPriceForMemberLevel();
                popml.ProId = newpro.Id;
                popml.MemberLevelId = int.Parse(hid.Value);
                if (rbtnReWK.Checked == true)
                {
                    popml.Discount = decimal.Parse(hideing.Text);
                    popml.MemberPrice = 0;
                }
                else
                {
                    popml.MemberPrice = decimal.Parse(hidePrice.Text);
                    popml.Discount = 0;
                }
                SSF_ProPriceForMemberLevelManager.AddSSF_ProPriceForMemberLevel(popml);
            }
        }
    }
    //图片
    public void AddOtherPic(SSF_Product newpro, SSF_Set set)
    {
        // Either an empty value or a lone "," adds no pictures. Entries whose part before ':' is
        // "0" or empty are skipped. The whole entry is stored as Pic, with a normal-size copy path
        // built from it.
        string images = hidImages.Value;
        if (images != "")
        {
            if (images != ",")
            {
                foreach (string str in images.Split(','))
                {
                    if (str.Split(':')[0] != "0")
                    {
                        if (str.Split(':')[0] != "")
                        {
                            SSF_OtherPic sspic = new SSF_OtherPic();
                            sspic.ProNumber = Number.Text.Trim();
                            sspic.Pic = str;
                            sspic.NormalPic = "/Files/NormalPic/" + UpImg.PicLogicPart(str, set, "/Files/NormalPic/", "nop");
                            SSF_OtherPicManager.AddSSF_OtherPic(sspic);
                        }
                    }
                }
            }
        }
    }
    //添加商品
    private string message = "";
    /// <summary>
    /// Saves the product first, because the spec, attribute, price and tag rows all need the Id of
    /// newpro. AddStander also writes the product again with its summed stock.
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        SSF_Product pro = CreateProduct();
        if (message == "")
        {
            if (pro != null)
            {
                SSF_Product newpro = SSF_ProductManager.AddSSF_Product(pro);
                if (newpro != null)
                {
                    //规格
                    AddStander(newpro);
                    //属性
                    AddProAtt(newpro.Id);
                    //商品价格
                    AddPrice(newpro);
                    //添加商品标签
                    TagAddProId(newpro.Id.ToString());
                    // The hidden value is an image and a target, separated by a comma. The target
                    // carries the current second, 0 to 59, as the i parameter. On failure, the
                    // target after the comma is empty.
                    hfMessage.Value = "images/success.gif,ProAdd.aspx?i=" + DateTime.Now.Second.ToString();
                }
                else
                {
                    hfMessage.Value = "images/fail.gif,";
                }
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// Does the same as btnNew_Click, but the success target is the product list.
    /// </summary>
    protected void btnList_Click(object sender, EventArgs e)
    {
        SSF_Product pro = CreateProduct();
        if (message == "")
        {
            if (pro != null)
            {
                SSF_Product newpro = SSF_ProductManager.AddSSF_Product(pro);
                if (newpro != null)
                {
                    //规格
                    AddStander(newpro);
                    //属性
                    AddProAtt(newpro.Id);
                    //商品价格
                    AddPrice(newpro);
                    
                    //添加商品标签
                    TagAddProId(newpro.Id.ToString());
                    hfMessage.Value = "images/success.gif,ProList.aspx?i=" + DateTime.Now.Second.ToString();
                }
                else
                {
                    hfMessage.Value = "images/fail.gif,";
                }
            }
            else
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    protected void GetProTag()
    {
        List<SSF_ProTag> stlist = SSF_ProTagManager.GetAllSSF_ProTags() as List<SSF_ProTag>;
        // The four labels are filled only when there are at least four tags, taking names at index
        // 0, 2, 3 and 1 in that order.
        if (stlist.Count >= 4)
        {
            Tag1.Text = stlist[0].TName;
            Tag2.Text = stlist[2].TName;
            Tag3.Text = stlist[3].TName;
            Tag4.Text = stlist[1].TName;
        }
        protag.DataSource = SSF_ProTagManager.GetAllSSF_ProTagss();
        protag.DataTextField = "TName";
        protag.DataValueField = "Id";
        protag.DataBind();
    }

    /// <summary>
    /// Joins the values of the selected tags. For example, selecting 2 and 5 gives "2,5", and
    /// selecting none gives "".
    /// </summary>
    protected string GetTagIdList()
    {
        string ids = "";
        foreach (ListItem item in protag.Items)
        {
            if (item.Selected)
            {
                if (ids == "")
                {
                    ids = item.Value;
                    continue;
                }
                ids = ids + "," + item.Value;
            }
        }
        return ids;
    }
    /// <summary>
    /// Adds the product id to the comma list of each selected tag and saves the tag. For example,
    /// "4,9" with id 12 becomes "4,9,12", an empty list becomes "12", and a list that already holds
    /// 12 is not changed.
    /// </summary>
    protected void TagAddProId(string proid)
    {
        foreach (ListItem item in protag.Items)
        {
            if (item.Selected)
            {
                SSF_ProTag sptg = SSF_ProTagManager.GetSSF_ProTagById(Convert.ToInt32(item.Value));
                string[] valuelist = sptg.ProId.Split(',');
                // With several ids, the exact match is searched among the split parts. With one
                // id, it is compared against the whole string.
                if (valuelist.Length > 1)
                {
                    if (Array.IndexOf(valuelist, proid) < 0)
                    {
                        sptg.ProId = sptg.ProId+","+proid;
                    }
                }
                else if (valuelist.Length > 0)
                {
                    if (valuelist[0] != "")
                    {
                        if (sptg.ProId != proid)
                        {
                            sptg.ProId = sptg.ProId + "," + proid;
                        }
                    }
                    else
                    {
                        sptg.ProId = proid;
                    }
                }
                else
                {
                    sptg.ProId = proid;
                }
                SSF_ProTagManager.ModifySSF_ProTag(sptg);
            }
            else
            {
                continue;
            }
        }
    }
}
