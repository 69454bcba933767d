/*
 * Edits an existing product, found by the "id" query-string value. On the first GET,
 * GetProAddInitial fills every list, tree and repeater and puts site defaults in the inputs.
 * setProValue then overwrites those inputs with the stored product, so it must run second:
 * SelectedValue needs the items to exist already. On save, CreateProduct reloads the same product
 * and copies the form onto it. ModifySSF_Product persists it, then AddStander, AddProAtt, AddPrice
 * and TagAddProId delete and rewrite the related records. The fields cnt, treestr and message
 * carry state between these helpers within one request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


/// <summary>
/// The protected control fields are matched by ASP.NET to the page's server controls that have the
/// same IDs.
/// </summary>
public class Admin_alvedor_Product_ProEdit : System.Web.UI.Page
{
    protected DropDownList ddlClass;
    protected DropDownList ddlProKind;
    /// <summary>
    /// Holds the kind id taken from the selected class in GetOtherClass, or "0" when that kind
    /// record no longer exists.
    /// </summary>
    protected HiddenField hidDdlProKindId;
    protected DropDownList Brand;
    protected TextBox ProName;
    protected CheckBox OnRack;
    protected TextBox Number;
    protected TextBox ProDW;
    protected TextBox Stocks;
    protected TextBox ProKg;
    protected Label WightType;
    protected CheckBox JFOK;
    /// <summary>
    /// Only written here, by InitSet, from the site settings' default rebate type and amount
    /// (PJFType, PJFNum).
    /// </summary>
    protected HiddenField hidJFtp;
    protected HiddenField hidJFct;
    protected TextBox JFNum;
    protected CheckBox ToNew;
    protected Label Tag1;
    protected CheckBox ToGood;
    protected Label Tag2;
    protected CheckBox ToHotX;
    protected Label Tag3;
    protected CheckBox ToHotP;
    protected Label Tag4;
    protected CheckBoxList protag;
    protected TextBox MainPrice;
    protected TextBox MartPrice;
    protected RadioButton rdoUses;
    protected RadioButton rdoUnUses;
    protected RadioButton rbtnReWK;
    protected RadioButton rbtnRePrice;
    protected Repeater rptMemberDJPriceReSet;
    /// <summary>
    /// Receives the string returned by SSF_ProStandardValueManager.GetThisStandarValues for the
    /// product; no other code here reads it.
    /// </summary>
    protected HiddenField hidStandarValueList_Table;
    protected Repeater rptMemberDLStandar;
    protected HtmlTextArea ProContent;
    protected TextBox OrderId;
    protected Label SeeNumF;
    protected TextBox SeeNum;
    protected Label txtSellNumF;
    protected TextBox txtSellNum;
    protected HtmlTextArea ProSContent;
    protected ListBox KeyList;
    protected ListBox ProKeyList;
    protected HiddenField hidProKeyList;
    protected TextBox Trait;
    protected TextBox Keyword;
    protected HtmlTextArea Description;
    protected TreeView tvProClass;
    protected Label lblClassName;
    protected Button btnList;
    protected Button btnNew;
    protected HiddenField hfMessage;
    /// <summary>
    /// Written by getProClassChildren as ids each followed by ';'. AddProAtt reads it back by
    /// splitting on ';' and then taking the part after ':'.
    /// </summary>
    protected HiddenField hidMoreProperty;
    protected HiddenField hidStandar;
    protected HiddenField hidStandarPrice;
    /// <summary>
    /// Comma-separated list of extra picture entries; GetProduct appends to it and AddOtherPic
    /// parses it on save.
    /// </summary>
    protected HiddenField hidImages;
    protected HiddenField hidMainImages;
    /// <summary>
    /// Comma-separated search-key ids; CreateProduct turns them into the product's SearchKey.
    /// </summary>
    protected HiddenField hidMoreKeyWord;
    protected HtmlForm form1;

    /// <summary>
    /// Current nesting depth during GetAllSelectItem recursion; it sets how many dashes prefix a
    /// class name in ddlClass.
    /// </summary>
    int cnt;
    /// <summary>
    /// Comma list of checked tree node values, built by GetSelectTree and stored by CreateProduct
    /// as the product's Oc.
    /// </summary>
    string treestr = "";
    /// <summary>
    /// Starts empty for each request; both save handlers persist only while it is still empty.
    /// </summary>
    string message = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // A request with no referrer is redirected to the admin default page;
        // Response.Redirect(url) ends the response, so nothing below runs.
        if (Request.UrlReferrer == null)
        {
            Response.Redirect("../default.aspx");
        }
        // Only on the first request: on postback the controls keep their view state, and rebinding
        // would discard the user's edits.
        if (!IsPostBack)
        {
            GetProAddInitial();
            setProValue();
        }
    }
    #region 商品赋值
    private void setProValue()
    {
        GetProduct();
        SetSelectTree();
    }
    /// <summary>
    /// Copies the stored product into the controls; the query id goes through Convert.ToInt32,
    /// which turns a missing id into 0.
    /// </summary>
    protected void GetProduct()
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_Product pro = SSF_ProductManager.GetSSF_ProductById(id);
        // Works only because GetProClass has already filled ddlClass with every class.
        ddlClass.SelectedValue = pro.ClassId.ToString();
        GetOtherClass(pro.ClassId);//绑定类型

        #region 商品关键词

        // SearchKey is a comma list of key ids. An entry that does not parse becomes 0 and is
        // still looked up, and only keys that are found are listed; for example "3,x,7" looks up
        // 3, 0 and 7.
        if (pro.SearchKey != "")//关键词
        {
            string[] arrKeyId = pro.SearchKey.Split(',');
            List<SSF_SearchKey> list = new List<SSF_SearchKey>();
            for (int i = 0; i < arrKeyId.Length; i++)
            {
                int intKId = 0;
                try
                {
                    intKId = int.Parse(arrKeyId[i]);
                }
                catch 
                {
                    intKId = 0;
                }
                SSF_SearchKey searchKey = SSF_SearchKeyManager.GetSSF_SearchKeyById(intKId);
                if (searchKey != null)
                {
                    list.Add(searchKey);
                }
            }
            // ProKeyList is bound only when at least one key was found; otherwise it stays empty.
            if (list.Count > 0)
            {
                ProKeyList.DataSource = list;
                ProKeyList.DataTextField = "SearchKey";
                ProKeyList.DataValueField = "Id";
                ProKeyList.DataBind();
            }
        }
        #endregion

        // Discount and Price both check rdoUnUses, which CreateProduct treats as custom member
        // pricing, and then choose the discount or price mode. NoUseSpecial checks rdoUses. Any
        // other value leaves the radios as they are.
        switch (pro.MemberPriceOrDiscount)
        {
            case (int)PriceProType.Discount:
                rdoUses.Checked = false;
                rdoUnUses.Checked = true;

                rbtnReWK.Checked = true;
                rbtnRePrice.Checked = false;
                break;
            case (int)PriceProType.Price:
                rdoUses.Checked = false;
                rdoUnUses.Checked = true;

                rbtnReWK.Checked = false;
                rbtnRePrice.Checked = true;
                break;
            case (int)PriceProType.NoUseSpecial:
                rdoUses.Checked = true;
                rdoUnUses.Checked = false;
                break;
            default: break;
        }

        GetOtherClass(pro.ClassId);//绑定类型
        // Loads the product's attribute value ids into hidMoreProperty.
        getProClassChildren(pro.Id);
        ProName.Text = pro.ProName;//商品名称
        Number.Text = pro.Number;//商品编号
        MainPrice.Text = pro.MainPrice.ToString();//市场价
        MartPrice.Text = pro.MartPrice.ToString();//会员价
        OrderId.Text = pro.OrderId.ToString();//排序
        ProDW.Text = pro.ProDW.ToString();//单位
        // Brand is selected only when the brand record still exists; otherwise the first bound
        // brand stays selected.
        if (SSF_BrandManager.GetSSF_BrandById(pro.BrandId) != null)
        {
            Brand.SelectedValue = pro.BrandId.ToString();
        }
        ProKg.Text = pro.ProKg.ToString();//重量
        ProSContent.Value = pro.ProSContent;//简单描述
        Description.Value = pro.Description;//META
        Keyword.Text = pro.Keyword;//Keyword
        Trait.Text = pro.Trait;//属性
        ProContent.Value = pro.ProContent;//商品详细描述信息

        // These flags are 1 when set, and each only ever checks a box; a flag of 0 leaves whatever
        // InitSet put there from the site defaults.
        if (pro.JFOK == 1)//是否返点
        {
            JFOK.Checked = true;
            JFNum.Text = pro.JFNum.ToString();
        }
        if (pro.ToGood == 1)
        {
            ToGood.Checked = true;
        }
        if (pro.ToHotP == 1)
        {
            ToHotP.Checked = true;
        }
        if (pro.ToHotX == 1)
        {
            ToHotX.Checked = true;
        }
        if (pro.ToNew == 1)
        {
            ToNew.Checked = true;
        }

        if (pro.OnRack == 1)
        {
            OnRack.Checked = true;
        }
        Stocks.Text = pro.Stocks.ToString();//数量
        #region 图片
        // A BigPic of "0" means the product has no main picture, so hidMainImages stays empty.
        if (pro.BigPic.ToString() != "0")//原图片
        {
            hidMainImages.Value = pro.BigPic.ToString();
        }
        // Number.Text was just set to the stored number, replacing InitSet's random one. Each
        // picture gets a trailing comma, so two pictures give "a.jpg,b.jpg,".
        foreach (SSF_OtherPic otherpic in SSF_OtherPicManager.GetSSF_OtherPicsByProNumber(Number.Text.Trim()))//相关图片
        {
            hidImages.Value += otherpic.Pic + ",";
        }
        #endregion
        #region//规格

        hidStandarValueList_Table.Value = SSF_ProStandardValueManager.GetThisStandarValues(pro.Id);
        #endregion
        #region 商品&类型属性
        GetProProKind(pro);//类型属性
        #endregion
        // The editable boxes get the SeeNumF/SellNumF values and the labels get SeeNum/SellNum.
        // CreateProduct writes only the boxes back, into SeeNumF and SellNumF.
        SeeNum.Text = pro.SeeNumF.ToString();//浏览次数
        SeeNumF.Text = pro.SeeNum.ToString();
        txtSellNum.Text = pro.SellNumF.ToString();//销售数量
        txtSellNumF.Text = pro.SellNum.ToString();
        #region 其他
        // HT_Long stores the kind id as text. This runs after GetOtherClass and GetProProKind, so
        // its selection is the one that is kept.
        ddlProKind.SelectedValue = pro.HT_Long;

        ShowTag(pro.TagId);
        #endregion
    }
    /// <summary>
    /// Selects the kind worked out by GetSSF_ProKind; the null check covers a kind lookup that
    /// finds nothing.
    /// </summary>
    private void GetProProKind(SSF_Product product)
    {
        SSF_ProKind proKind = GetSSF_ProKind(product);
        if (proKind != null)
        {
            ddlProKind.SelectedValue = proKind.Id.ToString();
        }
    }
    /// <summary>
    /// The kind comes from the type of the detail parameter behind the product's first parameter
    /// value. With no parameter values, a new empty SSF_ProKind is returned.
    /// </summary>
    private SSF_ProKind GetSSF_ProKind(SSF_Product product)
    {
        List<SSF_ProDetailParaValue> paraValueList = SSF_ProDetailParaValueManager.GetAllSSF_ProDetailParaValuesByProId(product.Id);
        if (paraValueList.Count > 0)
        {
            return SSF_ProKindManager.GetSSF_ProKindById(SSF_DetailParaManager.GetSSF_DetailParaById(paraValueList[0].ProDetailParaId).TypeId);
        }
        List<SSF_ProAttributeValue> attValueList = SSF_ProAttributeValueManager.GetAllSSF_ProAttributeValuesByProId(product.Id);
        return new SSF_ProKind();
    }
    /// <summary>
    /// Selects the kind set on the product class. A KindId of 0 leaves the selection unchanged. An
    /// id whose kind record is missing falls back to "0", the placeholder item added by GetProKind.
    /// </summary>
    public void GetOtherClass(int Id)
    {
        List<SSF_ClassOther> otherclasslist = new List<SSF_ClassOther>();
        otherclasslist = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(Id).ToList<SSF_ClassOther>();
        SSF_ProClass proclass = SSF_ProClassManager.GetSSF_ProClassById(Id);
        #region 类型
        if (proclass != null)
        {
            if (proclass.KindId.ToString() != "")
            {
                if (proclass.KindId.ToString() != "0")
                {
                    int proKindId = SSF_ProClassManager.GetSSF_ProClassById(Id).KindId;
                    if (SSF_ProKindManager.GetSSF_ProKindById(proKindId) == null)
                    {
                        ddlProKind.SelectedValue = "0";
                        hidDdlProKindId.Value = "0";
                    }
                    else
                    {
                        ddlProKind.SelectedValue = SSF_ProClassManager.GetSSF_ProClassById(Id).KindId.ToString();
                        hidDdlProKindId.Value = ddlProKind.SelectedValue;
                    }
                }
            }
        }
        #endregion
    }
    /// <summary>
    /// Joins the product's attribute value ids, each followed by ';'; values 5 and 9 give "5;9;",
    /// and no values give "".
    /// </summary>
    private void getProClassChildren(int id)
    {
        List<SSF_ProAttributeValue> valueList = SSF_ProAttributeValueManager.GetAllSSF_ProAttributeValuesByProId(id);
        string moreProperty = "";
        foreach (SSF_ProAttributeValue value in valueList)
        {
            moreProperty += value.AttributeValueId + ";";
        }
        hidMoreProperty.Value = moreProperty == "" ? "" : moreProperty;
    }
    #region 分类TreeView
    /// <summary>
    /// Checks the tree nodes listed in the product's Oc field; it needs CreateTree to have built
    /// the nodes first.
    /// </summary>
    private void SetSelectTree()
    {
        TreeNodeCollection tc = tvProClass.Nodes;
        GetNode(tc);
    }
    /// <summary>
    /// Walks the tree depth-first. A node whose value equals any id in Oc is checked, and its
    /// direct parent is expanded. The product is reloaded from the query string on every call,
    /// including each recursive one.
    /// </summary>
    public void GetNode(TreeNodeCollection tc)
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_Product pro = SSF_ProductManager.GetSSF_ProductById(id);
        IList<string> li = GetList(pro.Oc);
        foreach (TreeNode node in tc)
        {
            for (int i = 0; i < li.Count; i++)
            {
                if (node.Value == li[i])
                {
                    node.Checked = true;
                    if (node.Parent != null)
                    {
                        node.Parent.Expand();
                    }
                }
            }
            GetNode(node.ChildNodes);//递归调用
        }
    }
    #endregion
    #region 转换为集合
    /// <summary>
    /// Splits a comma string into a list: "2,5" gives ["2","5"], and "" gives an empty list.
    /// </summary>
    public IList<string> GetList(string List)
    {
        IList<string> li = new List<string>();
        string str = List;
        if (str != "")
        {
            string[] ms = str.Split(',');
            for (int i = 0; i < ms.Length; i++)
            {
                li.Add(ms[i].ToString());
            }
        }
        return li;
    }
    #endregion
    #endregion
    #region 初始化新增属性
    /// <summary>
    /// Binds classes, kinds, defaults, the class tree and tags in that order; GetProduct later
    /// overwrites most of the default values.
    /// </summary>
    protected void GetProAddInitial()
    {
        //商品分类数据初始绑定
        GetProClass(0,0);
        //商品类型数据初始绑定
        GetProKind();
        //初始化设置值
        InitSet();
        CreateTree();
        //商品使用标签
        GetProTag();
    }

    /// <summary>
    /// Runs for each member-level row; header and footer items are skipped. HiddenField1 holds the
    /// level id. Any stored discount or price for this product and level is shown. In Discount mode
    /// only the discount box is enabled, and in Price mode only the price box. For NoUseSpecial
    /// both boxes keep the enabled state set in the markup.
    /// </summary>
    protected void rptMemberDJPriceReSet_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lblIsTX = (Label)e.Item.FindControl("Label1");
            HiddenField hfMDJID = (HiddenField)e.Item.FindControl("HiddenField1");
            TextBox txtDisCount = (TextBox)e.Item.FindControl("TextBox1");
            TextBox txtMemberPrice = (TextBox)e.Item.FindControl("TextBox2");
            int memlevelid = int.Parse(hfMDJID.Value);
            int proID = Convert.ToInt32(Request.QueryString["id"]);
            //获取该商品所属等级会员信息
           
            SSF_Product product = SSF_ProductManager.GetSSF_ProductById(proID);
            SSF_ProPriceForMemberLevel hySJinfo = SSF_ProPriceForMemberLevelManager.GetSSF_ProPriceForMemberLevelById(proID, memlevelid);
            if (hySJinfo != null)
            {
                txtDisCount.Text = hySJinfo.Discount.ToString();
                txtMemberPrice.Text = hySJinfo.MemberPrice.ToString();
            }
            if (product.MemberPriceOrDiscount == (int)PriceProType.Discount)
            {
                txtDisCount.Enabled = true;
                txtMemberPrice.Enabled = false;
            }
            else if (product.MemberPriceOrDiscount == (int)PriceProType.Price)
            {
                txtDisCount.Enabled = false;
                txtMemberPrice.Enabled = true;
            }
            // A Label1 value of "0" becomes the "no (upgrade by points)" text, and any other value
            // becomes the "yes (custom member type)" text.
            if (lblIsTX.Text.Trim() == "0")
            {
                lblIsTX.Text = "否(按积分升级)";
            }
            else
            {
                lblIsTX.Text = "是(自定义会员类型)";
            }
        }

    }
    /// <summary>
    /// Converts each row's lblIstx flag to display text, using the same 0 / non-0 rule as the price
    /// repeater.
    /// </summary>
    protected void rptMemberDLStandar_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Label lblIsTX = (Label)e.Item.FindControl("lblIstx");
            if (lblIsTX.Text.Trim() == "0")
            {
                lblIsTX.Text = "否(按积分升级)";
            }
            else
            {
                lblIsTX.Text = "是(自定义会员类型)";
            }
        }
    }

    //所属分类
    protected void GetProClass(int id,int CurID)
    {
        // When no product has this id, the empty SSF_ProClass preselects nothing; GetProduct
        // selects the real class later.
        SSF_Product pro = SSF_ProductManager.GetSSF_ProductById(id);
        SSF_ProClass procurrent = new SSF_ProClass();//当前商品对象
        if (pro != null)
        {
            procurrent = SSF_ProClassManager.GetSSF_ProClassById(pro.ClassId);
        }
        // Root classes are those with Begl = 0. With none, a startup script alerts and sends the
        // user to ClassAdd.aspx?i=2.
        List<SSF_ProClass> procls = SSF_ProClassManager.GetSSF_ProClassesListBySqls("select Id,ClassName,Begl,OrderId,KindId from SSF_ProClass where Begl=0");
        if (procls.Count > 0)
        {
            GetAllSelectItem(procurrent, procls);
        }
        else
        {
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "", "<script>alert('请先添加商品所属分类！');location.href='ClassAdd.aspx?i=2';</script>", false);
        }
    }
    /// <summary>
    /// Adds each class and then, recursively, its children, so ddlClass lists the classes
    /// depth-first. cnt is raised for the children and restored after the loop, so siblings share
    /// one indent. Root A shows as "A", its child B as "—B" and its grandchild as "——C". The "kind"
    /// attribute carries the class's KindId.
    /// </summary>
    public void GetAllSelectItem(SSF_ProClass CurrentProClass, List<SSF_ProClass> ProClassList)
    {
        int cntTemp = cnt;
        cnt++;
        foreach (SSF_ProClass var in ProClassList)
        {
            string spli = "";
            for (int i = 0; i < cntTemp; i++)
            {
                spli += "—";
            }

            ListItem item = new ListItem();
            item.Text = spli + var.ClassName;
            item.Value = var.Id.ToString();
            if (CurrentProClass.Id == var.Id)
            {
                item.Selected = true;
            }
            item.Attributes.Add("kind", var.KindId.ToString());
            ddlClass.Items.Add(item);
            // Runs one query per class to fetch the classes whose Begl equals this class's id.
            List<SSF_ProClass> procls = SSF_ProClassManager.GetSSF_ProClassesListBySqls("select Id,ClassName,Begl,OrderId,KindId from SSF_ProClass where Begl=" + var.Id);
            GetAllSelectItem(CurrentProClass, procls);
        }
        cnt = cntTemp;
    }
    /// <summary>
    /// 树型商品分类
    /// </summary>
    protected void CreateTree()
    {
        // Builds the checkbox tree from root classes (Begl 0) downward. SelectAction None means
        // clicking a node text does not post back.
        List<SSF_ProClass> list = SSF_ProClassManager.GetAllSSF_ProClasses() as List<SSF_ProClass>;
        foreach (SSF_ProClass procls in list)
        {
            if (procls.Begl == 0)//新建跟级节点
            {
                TreeNode ptnode = new TreeNode();
                ptnode.SelectAction = TreeNodeSelectAction.None;
                ptnode.Text = procls.ClassName;
                ptnode.Value = procls.Id.ToString();
                CreateClild(procls.Id, ptnode);
                tvProClass.Nodes.Add(ptnode);
            }
        }
    }
    /// <summary>
    /// Adds the child classes of id under pt, recursing so every level is built.
    /// </summary>
    protected void CreateClild(int id, TreeNode pt)//建各子节点
    {
        List<SSF_ProClass> list = SSF_ProClassManager.GetFirSSF_ProClass(id) as List<SSF_ProClass>;
        foreach (SSF_ProClass procls in list)
        {
            TreeNode ptnode = new TreeNode();
            ptnode.SelectAction = TreeNodeSelectAction.None;
            ptnode.Text = procls.ClassName;
            ptnode.Value = procls.Id.ToString();
            CreateClild(procls.Id, ptnode);
            pt.ChildNodes.Add(ptnode);
        }

    }
    /// <summary>
    /// Joins the values of all checked nodes with commas, for example "3,8". With none checked,
    /// treestr keeps its value, which is "" on each new request.
    /// </summary>
    protected void GetSelectTree()
    {
        if (tvProClass.CheckedNodes.Count > 0)
        {
            treestr = "";
            foreach (TreeNode tn in tvProClass.CheckedNodes)
            {
                if (treestr == "")
                {
                    treestr = tn.Value;
                }
                else
                {
                    treestr = treestr + "," + tn.Value;
                }
            }
        }
    }
    //商品类型
    protected void GetProKind()
    {
        // The first item is the "0" placeholder that GetOtherClass falls back to. Each kind item
        // carries its BrandId in an "info" attribute.
        ListItem item = new ListItem();
        item.Text = "--请选择--";
        item.Value = "0";
        item.Attributes.Add("info", "0");
        ddlProKind.Items.Add(item);
        foreach (SSF_ProKind var in SSF_ProKindManager.GetAllSSF_ProKinds())//绑定所有类型
        {
            item = new ListItem();
            item.Text = var.KindName;
            item.Value = var.Id.ToString();
            item.Attributes.Add("info", var.BrandId);
            ddlProKind.Items.Add(item);
        }
    }
    /// <summary>
    /// Fills the form with defaults from settings record 1. GetProduct later overwrites Number,
    /// OrderId, stock, weight, the counters and the checked flags.
    /// </summary>
    public void InitSet()
    {
        Number.Text = SSF_ProductManager.Random();//生产商品编号
        OrderId.Text = SSF_ProductManager.GetMaxOrderId().ToString();//排序
        SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
        hidJFtp.Value = set.PJFType.ToString();//默认返点类型
        hidJFct.Value = set.PJFNum.ToString();//默认返点数量						
        Stocks.Text = set.PStocks.ToString();//库存
        ProKg.Text = set.PProKg.ToString();//重量
        WightType.Text = set.IsWightType;//计重方式
        #region 自定义信息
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
        #endregion

        #region 浏览次数和购买次数
        SeeNum.Text = set.PSeeNum.ToString();//浏览次数
        txtSellNum.Text = set.PSellNum.ToString();//销售数量
        #endregion
        //规格
        proSVInitial();
        #region 随机关健字
        // KeyList offers every search key to choose from; ProKeyList holds the product's chosen
        // keys.
        KeyList.DataSource = SSF_SearchKeyManager.GetAllSSF_SearchKeys().ToList();
        KeyList.DataTextField = "SearchKey";
        KeyList.DataValueField = "Id";
        KeyList.DataBind();
        #endregion
        // Binding the brands here is what lets GetProduct select the product's brand afterwards.
        Brand.DataSource = SSF_BrandManager.GetBrands();
        Brand.DataTextField = "BrandName";
        Brand.DataValueField = "Id";
        Brand.DataBind();

    }
    /// <summary>
    /// Binds both repeaters to all member levels; binding raises each repeater's ItemDataBound
    /// event row by row.
    /// </summary>
    public void proSVInitial()
    {
        #region 会员价格
        rptMemberDJPriceReSet.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        rptMemberDJPriceReSet.DataBind();
        #endregion
        #region 会员等级有权限设置规则的会员等级
        rptMemberDLStandar.DataSource = SSF_MemberDJManager.GetAllSSF_MemberDJsList();
        rptMemberDLStandar.DataBind();
        #endregion
    }

    /// <summary>
    /// Binds the nested rptSvalueOnlys repeater to the standard values of the spec id held in
    /// HiddenField3. There is no item-type check, so every item must contain both controls.
    /// </summary>
    protected void rptSvalueALL_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptemp = (Repeater)e.Item.FindControl("rptSvalueOnlys");
        HiddenField hid = (HiddenField)e.Item.FindControl("HiddenField3");
        int hidvalue = int.Parse(hid.Value);
        rptemp.DataSource = SSF_StandardValueManager.GetSSF_StandardValueBySid(hidvalue);
        rptemp.DataBind();
    }
    #endregion

    #region 所属属性
    #region 生产商品实体
    /// <summary>
    /// Reloads the existing product and overwrites it from the form, so fields not set here keep
    /// their stored values. Blank prices become 0. Non-numeric order, weight, stock or counter text
    /// makes Convert throw, and the exception is not caught here.
    /// </summary>
    protected SSF_Product CreateProduct()
    {
        int classid = Convert.ToInt32(ddlClass.SelectedValue);
        SSF_ProClass proClass = SSF_ProClassManager.GetSSF_ProClassById(classid);
        SSF_Product newpro = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(Request.QueryString["id"]));
        newpro.ProName = ProName.Text.Trim();
        newpro.Number = Number.Text.Trim();
        newpro.MainPrice = 0;
        newpro.MartPrice = 0;
        newpro.ClassId = classid;
        // Kind and brand are read from the raw posted form values by name, not from the controls;
        // a missing Brand value converts to 0.
        newpro.HT_Long = Request["ddlProKind"].ToString();//所属分类ID
        if (MainPrice.Text != "")
        {
            newpro.MainPrice = Convert.ToDecimal(MainPrice.Text.Trim());
        }
        if (MartPrice.Text != "")
        {
            newpro.MartPrice = Convert.ToDecimal(MartPrice.Text.Trim());
        }
        newpro.OrderId = Convert.ToInt32(OrderId.Text.Trim());
        newpro.BrandId = Convert.ToInt32(Request["Brand"]);
        newpro.ProDW = ProDW.Text;//单位
        newpro.ProKg = Convert.ToDecimal(ProKg.Text.Trim());//重量
        newpro.ProSContent = ProSContent.Value.Trim();//简单描述
        SSF_Set set = SSF_SetManager.GetSSF_SetById(1);//网站配置表object				
        newpro.BigPic = hidMainImages.Value;
        // Small and normal images are derived from the main picture only when one is set;
        // otherwise SmallPic and FY_Big keep their stored values.
        if (!string.IsNullOrEmpty(newpro.BigPic))
        {
            newpro.SmallPic = "/Files/SmallPic/" + DALTELIX.BLL.UpImg.PicLogicPart(newpro.BigPic, set, "/Files/SmallPic/", "smp");
            newpro.FY_Big = "/Files/NormalPic/" + DALTELIX.BLL.UpImg.PicLogicPart(newpro.BigPic, set, "/Files/NormalPic/", "nop");
        }
        // Other-picture records are deleted and re-added here, before the button handler saves the
        // product.
        AddOtherPic(newpro, set);//相关图片
        newpro.Trait = Trait.Text.Trim();
        newpro.Keyword = Keyword.Text.Trim();//KeyWord
        newpro.Description = Description.Value.Trim();//Description
        newpro.ProContent = ProContent.Value;
        #region 是否返点
        newpro.JFOK = 0;
        newpro.JFNum = 0;
        if (JFOK.Checked)
        {
            newpro.JFOK = 1;
            // A blank rebate amount is stored as 0.
            newpro.JFNum = Convert.ToInt32(JFNum.Text.Trim() == "" ? "0" : JFNum.Text.Trim());
        }
        #endregion
        #region 自定义标记
        newpro.ToGood = 0;
        if (ToGood.Checked)
        {
            newpro.ToGood = 1;
        }
        newpro.ToHotP = 0;
        if (ToHotP.Checked)
        {
            newpro.ToHotP = 1;
        }
        newpro.ToHotX = 0;
        if (ToHotX.Checked)
        {
            newpro.ToHotX = 1;
        }
        newpro.ToNew = 0;
        if (ToNew.Checked)
        {
            newpro.ToNew = 1;
        }
        #endregion
        newpro.OnRack = 0;
        if (OnRack.Checked)
        {
            newpro.OnRack = 1;
        }
        newpro.Stocks = Convert.ToInt32(Stocks.Text.Trim());//库存
        // Must run before treestr is read on the next line.
        GetSelectTree();
        newpro.Oc = treestr;//关联分类
        newpro.IsCx = 0;
        newpro.SearchKey = "";
        // Each id gets a comma, and the last comma is removed when the first comma is past
        // position 0: "3,7" becomes "3,7," and then "3,7". An empty field gives ",", whose comma
        // is at 0, so "," is stored.
        foreach (string strKID in hidMoreKeyWord.Value.Split(','))
        {
           
            newpro.SearchKey += strKID + ",";
        }
        if (newpro.SearchKey.IndexOf(",") > 0)
        {
            newpro.SearchKey = newpro.SearchKey.Remove(newpro.SearchKey.LastIndexOf(","));//扩展随机关健字
        }
        newpro.SeeNumF = Convert.ToInt32(SeeNum.Text.Trim());
        newpro.SellNumF = Convert.ToInt32(txtSellNum.Text.Trim());
        // rdoUnUses means custom member pricing: rbtnReWK picks Discount and otherwise Price.
        // rdoUses stores NoUseSpecial. AddPrice uses the same radios.
        if (rdoUnUses.Checked)
        {
            if (rbtnReWK.Checked)
            {
                newpro.MemberPriceOrDiscount = (int)PriceProType.Discount;
            }
            else
            {
                newpro.MemberPriceOrDiscount = (int)PriceProType.Price;
            }
        }
        else
        {
            newpro.MemberPriceOrDiscount = (int)PriceProType.NoUseSpecial;//不使用自定义
        }
        newpro.TagId = GetTagIdList();//商品标签
        return newpro;
    }
    #endregion
    #region 生产商品属性
    /// <summary>
    /// //为商品添加属性
    /// </summary>
    protected bool AddProAtt(int proId)
    {
        // Deletes all attribute links first, so the hidden field fully replaces them. Entries are
        // split on ';', "" and "0" are skipped, and the text after the first ':' becomes the value
        // id: "12:34;" stores "34". An entry without ':' throws. Returns true when at least one
        // add returns a record.
        SSF_ProAttributeValueManager.DeleteSSF_ProAttributeValueByProId(proId);//清空对应的商品属性值关系记录
        bool res = false;
        string str = hidMoreProperty.Value;
        if (str != "")
        {
            foreach (string objstr in str.Split(';'))
            {
                if (objstr != "" && objstr != "0")
                {
                    SSF_ProAttributeValue value = new SSF_ProAttributeValue();
                    value.AttributeValueId = objstr.Split(':')[1];
                    value.ProId = proId;
                    if (SSF_ProAttributeValueManager.AddSSF_ProAttributeValue(value) != null)
                    {
                        res = true;
                    }
                }

            }
        }
        return res;
    }
    #endregion
    #region 生产商品规格
    /// <summary>
    /// 为商品添加规格值
    /// </summary>
    private void AddStander(SSF_Product newpro)
    {
        // Replaces all spec values for the product. hidStandar holds ';'-separated entries of
        // SNember:StandardValueId:BPrice:SPrice:OWeight:Stock. hidStandarPrice is comma-separated,
        // and its i-th part belongs to the i-th split part of hidStandar, counting empty parts.
        SSF_ProStandardValueManager.DeleteSSF_ProStandardValueByProId(newpro.Id);//清空原对应操作
        #region 新生成记录
        string stander = hidStandar.Value;
        string price = hidStandarPrice.Value;
        int stockAll = 0;
        if (stander != "")
        {
            for (int i = 0; i < stander.Split(';').Length; i++)
            {
                if (stander.Split(';')[i] != "")
                {
                    string arr = stander.Split(';')[i];
                    SSF_ProStandardValue value = new SSF_ProStandardValue();
                    value.SNember = arr.Split(':')[0];
                    value.StandardValueId = arr.Split(':')[1];
                    value.ProId = newpro.Id;
                    value.BPrice = Convert.ToDecimal(arr.Split(':')[2]);
                    value.SPrice = Convert.ToDecimal(arr.Split(':')[3]);
                    // A price part such as "1:90;2:80;" becomes MPList "1,2;90,80", meaning level
                    // ids then values. "undefined" or "" stores an empty MPList. A part holding
                    // only ';' leaves MPList unset.
                    if (price.Split(',')[i] != "undefined")
                    {
                        if (price.Split(',')[i] != "")
                        {
                            string kindIdStr = "";
                            string valueStr = "";
                            foreach (string Rank in price.Split(',')[i].Split(';'))
                            {
                                if (Rank != "")
                                {
                                    kindIdStr += Rank.Split(':')[0] + ",";//拿到id项
                                    valueStr += Rank.Split(':')[1] + ",";//级值项
                                }
                            }
                            if (kindIdStr != "")
                            {
                                kindIdStr = kindIdStr.Substring(0, kindIdStr.Length - 1);
                                valueStr = valueStr.Substring(0, valueStr.Length - 1);
                                value.MPList = kindIdStr + ";" + valueStr;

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

                    value.Stock = Convert.ToInt32(arr.Split(':')[5]);
                    value.OWeight = Convert.ToDecimal(arr.Split(':')[4]);
                    // Stock from every spec row is summed for the product total.
                    stockAll += value.Stock;
                    if (value.StandardValueId != "")
                    {
                        value.StandardValueId = value.StandardValueId;
                    }
                    else
                    {
                        value.StandardValueId = "";
                    }
                    SSF_ProStandardValueManager.AddSSF_ProStandardValue(value);

                }
            }
        }
        // A total of 0 keeps the stock typed in the form; for example rows of 5 and 7 set Stocks
        // to 12.
        if (stockAll != 0)
        {
            newpro.Stocks = stockAll;
        }
        // Saves the product a second time, after the button handler's first save, so the summed
        // stock is stored.
        SSF_ProductManager.ModifySSF_Product(newpro);//修改库存数				
        #endregion
    }
    #endregion
    #region 商品会员价格
    private void AddPrice(SSF_Product newpro)
    {
        // Old level prices are always deleted, but new ones are written only when custom pricing
        // is chosen. Each row stores either its discount or its price, with the other set to 0.
        // Blank text makes decimal.Parse throw.
        SSF_ProPriceForMemberLevelManager.DeleteSSF_ProPriceForMemberLevelByProId(newpro.Id);
        if (rdoUnUses.Checked == true)
        {
            foreach (RepeaterItem ri in rptMemberDJPriceReSet.Items)
            {
                HiddenField hfTemp = (HiddenField)ri.FindControl("HiddenField1");
                int hiddenValue = int.Parse(hfTemp.Value);
                TextBox txtDisCount = (TextBox)ri.FindControl("TextBox1");
                TextBox txtMemberPrice = (TextBox)ri.FindControl("TextBox2");
                SSF_ProPriceForMemberLevel hySJinfo = new SSF_ProPriceForMemberLevel();
                hySJinfo.ProId = newpro.Id;
                hySJinfo.MemberLevelId = hiddenValue;
                if (rbtnReWK.Checked)
                {
                    hySJinfo.Discount = decimal.Parse(txtDisCount.Text);
                    hySJinfo.MemberPrice = 0;
                }
                else
                {
                    hySJinfo.MemberPrice = decimal.Parse(txtMemberPrice.Text);
                    hySJinfo.Discount = 0;
                }
                SSF_ProPriceForMemberLevelManager.AddSSF_ProPriceForMemberLevel(hySJinfo);
            }
        }
    }
    #endregion
    #region 添加相关图片
    /// <summary>
    /// 添加相关图片方法
    /// </summary>
    public void AddOtherPic(SSF_Product newpro, SSF_Set set)
    {
        // Old pictures are deleted by the posted product number. Entries whose text before ':' is
        // "0" or empty are skipped, so "a.jpg,,b.jpg" adds two. The whole entry is stored as Pic,
        // and a normal-size copy path is derived from it.
        SSF_OtherPicManager.DeleteSSF_OtherPicByProId(newpro.Number.ToString());
        string str = hidImages.Value;
        if (str != "" && str != ",")
        {
            foreach (string img in str.Split(','))
            {
                if (img.Split(':')[0] != "0")
                {
                    if (img.Split(':')[0] != "")
                    {
                        SSF_OtherPic pic = new SSF_OtherPic();
                        pic.ProNumber = Number.Text.Trim();
                        pic.Pic = img;
                        pic.NormalPic = "/Files/NormalPic/" + DALTELIX.BLL.UpImg.PicLogicPart(img, set, "/Files/NormalPic/", "nop");
                        SSF_OtherPicManager.AddSSF_OtherPic(pic);
                    }
                }
            }
        }
    }
    #endregion
    #region 保存
    /// <summary>
    /// Related records are rewritten only when ModifySSF_Product returns a positive count.
    /// hfMessage holds an image path, a comma and a target page, with no target on failure. The
    /// current second (0–59) is appended as "i".
    /// </summary>
    protected void btnNew_Click(object sender, EventArgs e)
    {
        SSF_Product newpro = CreateProduct();

        if (message == "" && newpro != null)
        {
            int obj = SSF_ProductManager.ModifySSF_Product(newpro);

            if (obj > 0)
            {
                AddStander(newpro);//添加规格
                AddProAtt(newpro.Id);//添加属性
                AddPrice(newpro);//商品会员等级设置规则
                TagAddProId(newpro.Id.ToString());//商品标签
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
    /// <summary>
    /// Identical to btnNew_Click except that the success target is ProList.aspx.
    /// </summary>
    protected void btnList_Click(object sender, EventArgs e)
    {
        SSF_Product newpro = CreateProduct();
        if (message == "" && newpro != null)
        {
            int obj = SSF_ProductManager.ModifySSF_Product(newpro);
            if (obj > 0)
            {
                AddStander(newpro);//添加规格
                AddProAtt(newpro.Id);//添加属性
                AddPrice(newpro);//商品会员等级设置规则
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
    #endregion
    #endregion
    #region 商品使用标签
    /// <summary>
    /// With at least four tags, the labels take the names at positions 0, 2, 3 and 1 in that order;
    /// with fewer, the labels keep their markup text. protag is bound to a separate tag list
    /// method.
    /// </summary>
    protected void GetProTag()
    {
        List<SSF_ProTag> listPT = SSF_ProTagManager.GetAllSSF_ProTags() as List<SSF_ProTag>;
        if (listPT.Count >= 4)
        {
            Tag1.Text = listPT[0].TName;//热销
            Tag2.Text = listPT[2].TName;//特价
            Tag3.Text = listPT[3].TName;//新品				
            Tag4.Text = listPT[1].TName;//推荐
        }
        protag.DataSource = SSF_ProTagManager.GetAllSSF_ProTagss();
        protag.DataTextField = "TName";
        protag.DataValueField = "Id";
        protag.DataBind();
    }
    /// <summary>
    /// Joins the values of the selected tags with commas, for example "2,5"; with none selected it
    /// returns "".
    /// </summary>
    protected string GetTagIdList()
    {
        string str = "";
        foreach (ListItem it in protag.Items)
        {
            if (it.Selected)
            {
                if (str == "")
                {
                    str = it.Value;
                }
                else
                {
                    str = str + "," + it.Value;
                }
            }
        }
        return str;
    }
    /// <summary>
    /// Each tag keeps a comma list of product ids. Every tag in protag is updated and saved: the id
    /// is added when the tag is selected and absent, and removed when it is not selected. Removal
    /// wraps the list in commas: "4,9,12" without "9" becomes ",4,9,12,", then ",4,12,", then
    /// "4,12".
    /// </summary>
    protected void TagAddProId(string proid)
    {
        foreach (ListItem it in protag.Items)
        {
            SSF_ProTag proTag = SSF_ProTagManager.GetSSF_ProTagById(Convert.ToInt32(it.Value));
            string[] array = proTag.ProId.Split(',');
            if (array.Length > 1)
            {
                if (it.Selected)
                {
                    if (Array.IndexOf(array, proid) < 0)
                    {
                        proTag.ProId += "," + proid;
                    }
                }
                else
                {
                    foreach (string str in array)
                    {
                        if (str == proid)
                        {
                            if (str == array[array.Length - 1])
                            {
                                proTag.ProId = ("," + proTag.ProId + ",").Replace("," + str + ",", ",").Trim(',');
                            }
                            else
                            {
                                proTag.ProId = ("," + proTag.ProId + ",").Replace("," + str + ",", ",").Trim(',');
                            }
                        }
                    }
                }
            }
            else if (array.Length > 0 && array[0] != "")
            {
                if (it.Selected)
                {
                    if (proTag.ProId != proid)
                    {
                        proTag.ProId += "," + proid;
                    }
                }
                else if (proTag.ProId == proid)
                {
                    proTag.ProId = "";
                }

            }
            else
            {
                if (it.Selected)
                {
                    proTag.ProId = proid;
                }
            }
            SSF_ProTagManager.ModifySSF_ProTag(proTag);
        }
    }
    /// <summary>
    /// Selects each protag item whose value matches an id in the comma list. String.Split always
    /// returns at least one element, and an empty tagid yields one empty entry that matches only an
    /// item whose value is empty.
    /// </summary>
    protected void ShowTag(string tagid)
    {
        string[] array = tagid.Split(',');
        if (array.Length > 0)
        {
            if (array.Length > 1)
            {
                foreach (string str in array)
                {
                    foreach (ListItem it in protag.Items)
                    {
                        if (it.Value == str)
                        {
                            it.Selected = true;
                        }
                    }
                }
            }
            else
            {
                foreach (ListItem it in protag.Items)
                {
                    if (it.Value == tagid)
                    {
                        it.Selected = true;
                    }
                }
            }
        }
    }
    #endregion
}
