/*
 * Builds the product search results page: on the first GET it reads the query string (search text,
 * sort code, page index, optional search-key id), counts the search, then renders the pager, the
 * sort buttons and two product lists from the same search. initPageIndex, GetProList1 and
 * GetProList2 each run GetSearchProList on their own, so one load queries the products three times
 * with the same arguments. Header, footer, title and URLs come from the configuration row held in
 * the cf field, whose IsHtml flag picks .aspx or static .html links throughout. The sort buttons
 * redirect back to this page with a new desc code, starting again at page 0.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Data.SqlClient;
using System.Web.Configuration;
using DALTELIX.CreateTemplate;
using System.Linq;
using DALTELIX.WEB;
using DALTELIX.TemplateCommon;
using NVelocity;

/// <summary>
/// Page code-behind; the protected control fields are bound by name to controls in the matching
/// .aspx markup.
/// </summary>
public class HTMLModel_White_Aspx_Search : System.Web.UI.Page
{
    protected Repeater Repeater1;
    protected ImageButton ImageButton2;
    protected ImageButton ImageButton1;
    protected ImageButton ImageButton3;
    protected Label lblErrorInfo;
    protected Panel plErrorInfo;
    protected Repeater Repeater5;
    protected Repeater Repeater6;
    protected HyperLink HyperLink6;
    protected Literal Literal1;
    protected HyperLink HyperLink4;
    protected HtmlForm Form1;

    #region 属性

    /// <summary>
    /// Loaded once per page instance from configuration row 1; every header, footer, URL and
    /// link-style decision below reads it.
    /// </summary>
    DALTELIX.Models.SSF_Config cf = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
    #endregion

    #region event
    /// <summary>
    /// Does all list building only on the first request, so postbacks from the sort buttons reach
    /// their click handlers without rebuilding the lists first.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string search = "";
            int desc = 0;
            int pageIndex = 0;
            // Page size: 32 products per page, passed to both the pager and the two list builders
            // so they slice the results the same way.
            int shownumber = 32;
            int To = 0;
            int brandId = 0;
            int searchkeyId = 0;
            // Missing parameters keep their defaults: an empty search, sort code 0, page 0 and
            // search-key id 0. Non-numeric desc or pageIndex values make int.Parse throw.
            if (Request["search"] != null)
            {
                search = Request["search"].ToString();
            }
            if (Request["searchkeyid"] != null)
            {
                searchkeyId = Convert.ToInt32(Request["searchkeyid"]);
            }
            //处理搜索关键词
            var searchkey = SSF_SearchKeyManager.GetSSF_SearchKeysBySearchKey(search);
            // A known keyword has its SearchCount raised by one and saved on each first load,
            // including loads that only change page or sort order.
            if (searchkey != null)
            {
                searchkey.SearchCount = searchkey.SearchCount + 1;
                SSF_SearchKeyManager.ModifySSF_SearchKey(searchkey);
            }
            if (Request["desc"] != null)
            {
                desc = int.Parse(Request["desc"].ToString());
            }
            if (Request["pageIndex"] != null)
            {
                pageIndex = int.Parse(Request["pageIndex"].ToString());
            }
            // The pager must fill Literal1 before the lists are bound. GetProList2 runs after
            // GetProList1 and sets the shared error panel last, so its result decides whether the
            // panel shows.
            initPageIndex(desc, search, pageIndex, shownumber, searchkeyId);
            initOrderBy(desc, search, To, brandId);
            GetProList1(desc, search, pageIndex, shownumber, searchkeyId);
            GetProList2(desc, search, pageIndex, shownumber, searchkeyId);
            Repeater1.DataSource = DALTELIX.BLL.SSF_ProClassManager.GetAllSSF_ProClasses();
            Repeater1.DataBind();
        }

        #region 获得广告加上JavaScript后显示出来
        // Registered on every request, postbacks included; the empty key and false flag mean the
        // script text is emitted as given, without added script tags.
        ScriptManager.RegisterStartupScript(Page, GetType(), "", CopyrightUpdate.PageASK, false);
        #endregion
    }
    #endregion

    #region 头部、底部

    #region 获得头部
    /// <summary>
    /// 获得头部
    /// </summary>
    /// <returns></returns>
    public string GetHeader()
    {
        //velocity引擎上下文
        VelocityContext context = new VelocityContext();

        // Filled by RHFSHead through its out parameter; only the returned template text vm is used
        // here.
        List<string> blocks = new List<string>();
        #region 判断是否存在文件夹
        // Selects the header template for the configured model (cf.Model) with the Head template
        // type.
        string vm = PublicMethodClass.RHFSHead(out blocks,cf.Model.ToString(),(int)NVelocityTemptype.Head);
        #endregion

        //头文件的替换
        string header = NVelocityEncapsulation.writerThisPage(vm, PublicVelocityContextClass.getHeader(context, cf));
        // The rendered header must contain the marker container"> ; without it the page shows an
        // alert through CheckHeader and gets an empty header.
        if (header.IndexOf("container\">") == -1)
        {
            return CheckHeader();
        }
        // Returns only the markup after the marker, e.g. for "<div class=\"container\"><ul>…" this
        // yields "<ul>…", so the page's own wrapper is not repeated.
        return header.Substring(header.IndexOf("container\">") + "container\">".Length);
    }

    /// <summary>
    /// Writes an alert script straight into the response and returns an empty string for the header
    /// slot; the redirect target is the referring page, or /Default.aspx when there is no referrer.
    /// </summary>
    protected string CheckHeader()
    {
        string url = (Request.UrlReferrer == null) ? "/Default.aspx" : Request.UrlReferrer.ToString();
        Response.Write("<script>alert('您的头部模板不符合模板规范,请修正!');location.href('"+HttpUtility.JavaScriptStringEncode(url)+"');</script>");
        return "";
    }
    #endregion

    #region 获得底部
    /// <summary>
    /// 获得底部
    /// </summary>
    /// <returns></returns>
    public string GetBottom()
    {
        //velocity引擎上下文
        VelocityContext context = new VelocityContext();

        List<string> blocks = new List<string>();
        #region 判断是否存在文件夹
        // Same lookup as the header but with the Foot template type.
        string vm = PublicMethodClass.RHFSHead(out blocks, cf.Model.ToString() ,(int)NVelocityTemptype.Foot);
        #endregion

        //尾文件的替换    
        string html = NVelocityEncapsulation.writerThisPage(vm, PublicVelocityContextClass.getFooter(context, cf));
        // Strips the closing tags so the footer can be inserted inside this page's body, and
        // replaces $path with the model folder from GetUrl, e.g. "/HTMLModel" + MUrl.
        return html.Replace("</from>", "").Replace("</body>", "").Replace("</html>", "").Replace("$path", GetUrl());
    }

    /// <summary>
    /// IsHtml 0 means dynamic pages, so the home link points at Default.aspx; any other value
    /// points at the generated Default.html.
    /// </summary>
    public string GetDefaltNav()
    {
       if (cf.IsHtml == 0)
       {
           return "/Default.aspx";
       }
       return "/Default.html";
    }

    /// <summary>
    /// Builds the template root from the model type row for cf.Model.
    /// </summary>
    public string GetUrl()
    {
        SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(cf.Model);
        return "/" + "HTMLModel" + modelType.MUrl;
    }
    #endregion

    #region 获得Title
    public string GetTitle()
    {
        return "搜索结果 - " + cf.AllTitle + CopyrightUpdate.copyright;
    }
    #endregion

    
    #endregion

    #region 其他方法或自定义方法
    #region 分页方法
    /// <summary>
    /// Builds the numbered pager in Literal1 and the previous/next links from the full result
    /// count. The count comes from a fresh search, and the page index clamping matches GetProList1
    /// and GetProList2.
    /// </summary>
    public void initPageIndex(int desc, string search, int pageIndex, int showCnt, int searchkeyid)
    {
        List<SSF_Product> listPro = GetSearchProList(desc, search, searchkeyid);
        int cnt = listPro.Count;

        int TotalPage = MakePublic.GetTotalPage(cnt, showCnt);
        // Clamps the requested page into range, e.g. with 3 pages a pageIndex of 7 becomes 2 and
        // -4 becomes 0.
        if (pageIndex < 0)
        {
            pageIndex = 0;
        }
        else if (pageIndex >= TotalPage)
        {
            pageIndex = TotalPage - 1;
        }

        // With no results TotalPage is 0, so the clamp above sets pageIndex to -1; this resets it
        // to 0.
        if (TotalPage <= 0)
        {
            pageIndex = 0;
        }

        // UrlEncode leaves apostrophes as they are, and the page links below wrap href in single
        // quotes, so ' is encoded as %27 to keep the attribute intact.
        string searchParam = HttpUtility.UrlEncode(search ?? "").Replace("'", "%27");
        // One link per page, labelled from 1; the current page gets the font_2l class and the
        // others font_2s. Text is appended, so Literal1 must start empty.
        for (int i = 0; i <= TotalPage - 1; i++)
        {
            if (pageIndex == i)
            {
                Literal1.Text += ("<a href='Search.aspx?desc=" + desc + "&amp;search=" + searchParam + "&amp;pageIndex=" + i.ToString() + "'><span class='font_2l'>" + (i + 1).ToString() + "</span></a>");
            }
            else
            {
                Literal1.Text += ("<a href='Search.aspx?desc=" + desc + "&amp;search=" + searchParam + "&amp;pageIndex=" + i.ToString() + "'><span class='font_2s'>" + (i + 1).ToString() + "</span></a>");
            }
        }
        HyperLink4.NavigateUrl = "Search.aspx?desc=" + desc + "&search=" + searchParam + "&pageIndex=" + (TotalPage - 1).ToString();


        // On the first page the previous link becomes a no-op script URL instead of pointing at
        // page -1.
        if ((pageIndex - 1) < 0)
        {
            HyperLink6.NavigateUrl = "javascript:void(0);";
        }
        else
        {
            HyperLink6.NavigateUrl = "Search.aspx?desc=" + desc + "&search=" + searchParam + "&pageIndex=" + (pageIndex - 1).ToString();
        }
        // HyperLink4 ends as the next-page link, or a no-op on the last page; this replaces the
        // last-page URL set a few lines above.
        if ((pageIndex + 1) >= TotalPage)
        {
            HyperLink4.NavigateUrl = "javascript:void(0);";
        }
        else
        {
            HyperLink4.NavigateUrl = "Search.aspx?desc=" + desc + "&search=" + searchParam + "&pageIndex=" + (pageIndex + 1).ToString();
        }
    }
    #endregion

    #region 调用（获取）产品列表方法
    /// <summary>
    /// Fills Repeater5 with the current page of the unfiltered search results, and shows or hides
    /// the "no products found" panel depending on whether that page is empty.
    /// </summary>
    public void GetProList1(int desc, string search, int pageIndex, int showCnt, int searchkeyId)
    {
        List<SSF_Product> ProList = GetSearchProList(desc, search, searchkeyId);
        List<SSF_Product> TempList = new List<SSF_Product>();

        int cnt = ProList.Count;
        int TotalPage = MakePublic.GetTotalPage(cnt, showCnt);
        if (pageIndex < 0)
        {
            pageIndex = 0;
        }
        else if (pageIndex >= TotalPage)
        {
            pageIndex = TotalPage - 1;
        }

        if (TotalPage <= 0)
        {
            pageIndex = 0;
        }

        // Takes up to showCnt items starting at pageIndex * showCnt, e.g. page 1 with 32 per page
        // covers indexes 32 to 63.
        for (int i = 0; i < showCnt; i++)
        {
            // Stops once the index passes the last product, so a short last page (say 40 results,
            // page 1) yields only 8 items.
            if ((ProList.Count - 1) < (i + pageIndex * showCnt))
            {
                break;
            }
            if (ProList[i + pageIndex * 20] != null)
            {
                TempList.Add(ProList[i + pageIndex * showCnt]);
            }
        }
        // The same label and panel are set by GetProList2, which runs later and so decides their
        // final state.
        if (TempList.Count == 0)
        {
            lblErrorInfo.Text = "抱歉，没有搜到您要找的产品！";
            plErrorInfo.Visible = true;
        }
        else
        {
            lblErrorInfo.Text = "";
            plErrorInfo.Visible = false;
        }
        Repeater5.DataSource = TempList;
        Repeater5.DataBind();
    }
    /// <summary>
    /// Same paging as GetProList1, but over the results filtered through
    /// TemplateUse.GetProStandatChooies, bound to Repeater6.
    /// </summary>
    public void GetProList2(int desc, string search, int pageIndex, int showCnt, int searchkeyId)
    {
        List<SSF_Product> ProList = TemplateUse.GetProStandatChooies(GetSearchProList(desc, search, searchkeyId));
        List<SSF_Product> TempList = new List<SSF_Product>();

        int cnt = ProList.Count;
        int TotalPage = MakePublic.GetTotalPage(cnt, showCnt);
        if (pageIndex < 0)
        {
            pageIndex = 0;
        }
        else if (pageIndex >= TotalPage)
        {
            pageIndex = TotalPage - 1;
        }

        if (TotalPage <= 0)
        {
            pageIndex = 0;
        }

        for (int i = 0; i < showCnt; i++)
        {
            if ((ProList.Count - 1) < (i + pageIndex * showCnt))
            {
                break;
            }
            if (ProList[i + pageIndex * 20] != null)
            {
                TempList.Add(ProList[i + pageIndex * showCnt]);
            }
        }
        if (TempList.Count == 0)
        {
            lblErrorInfo.Text = "抱歉，没有搜到您要找的产品！";
            plErrorInfo.Visible = true;
        }
        else
        {
            lblErrorInfo.Text = "";
            plErrorInfo.Visible = false;
        }
        Repeater6.DataSource = TempList;
        Repeater6.DataBind();
    }

    /// <summary>
    /// Search-key id 0 searches by text and sort code alone; any other id uses the overload that
    /// also takes the key id.
    /// </summary>
    public static List<SSF_Product> GetSearchProList(int desc, string search, int searchkeyid)
    {
        List<SSF_Product> ProList = new List<SSF_Product>();
        // The `as` cast gives null if the manager returns a sequence that is not a List, and
        // callers read Count straight away.
        if (searchkeyid == 0)
        {
            ProList = SSF_ProductManager.GetProductByOrder(desc, search) as List<SSF_Product>;
        }
        else
        {
            ProList = SSF_ProductManager.GetProductByOrder(desc, searchkeyid, search) as List<SSF_Product>;
        }
        return ProList;
    }
    #endregion

    /// <summary>
    /// The template keeps each product id in the hidden field HyperLink3; this loads that product
    /// and points HyperLink1 at its page.
    /// </summary>
    protected void Repeater5_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink1");
        HiddenField hlk2 = (HiddenField)e.Item.FindControl("HyperLink3");
        DALTELIX.Models.SSF_Product sProduct = SSF_ProductManager.GetSSF_ProductById(int.Parse(hlk2.Value));
        // IsHtml 0 gives Product.aspx?proId=ID; otherwise a static Product_ID.html, both under
        // /Pattern_1.
        if (cf.IsHtml == 0)
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Product/Product.aspx?proId=" + sProduct.Id.ToString();
        }
        else
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Product/Product_" + sProduct.Id.ToString() + ".html";
        }

        List<SSF_Attribute> listattr = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();
        int listattrcount = listattr.Count;
    }

    /// <summary>
    /// Fills each Repeater6 row: the product id comes from HyperLink3's text, then that link gets
    /// the product name, and both links go to the product page.
    /// </summary>
    protected void Repeater6_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink1");
        HyperLink hlk2 = (HyperLink)e.Item.FindControl("HyperLink3");
        Label lb1 = (Label)e.Item.FindControl("Label3");
        Label lb2 = (Label)e.Item.FindControl("Label4");
        Literal lt = (Literal)e.Item.FindControl("Literal2");
        Literal lt2 = (Literal)e.Item.FindControl("Literal4");
        Literal lt3 = (Literal)e.Item.FindControl("Literal6");
        Literal lt4 = (Literal)e.Item.FindControl("Literal7");
        Panel pl = (Panel)e.Item.FindControl("Panel3");

        // hlk2.Text must still hold the numeric id here; it is replaced with the name only after
        // the lookup.
        DALTELIX.Models.SSF_Product sProduct = SSF_ProductManager.GetSSF_ProductById(int.Parse(hlk2.Text));

        // Review count is looked up by product number, not id.
        lb1.Text = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(sProduct.Number).Count.ToString();
        lb2.Text = sProduct.SellNum.ToString();
        if (cf.IsHtml == 0)
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Product/Product.aspx?proId=" + sProduct.Id.ToString();
            hlk2.NavigateUrl = "/" + "Pattern_1" + "/Product/Product.aspx?proId=" + sProduct.Id.ToString();
        }
        else
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Product/Product_" + sProduct.Id.ToString() + ".html";
            hlk2.NavigateUrl = "/" + "Pattern_1" + "/Product/Product_" + sProduct.Id.ToString() + ".html";
        }
        hlk2.Text = sProduct.ProName;

        List<SSF_Attribute> listattr = SSF_AttributeManager.GetSSF_Attributedef().ToList<SSF_Attribute>();//属性模版
        var cnt = listattr.Count;
        // Literal2 gets the first template attribute's name only when more than six attributes
        // exist; otherwise it keeps its markup value.
        if (cnt > 6)
        {
            lt.Text = listattr[0].AttributeName;
        }
    }

    /// <summary>
    /// Sort code 1 with page reset to 0; the search text is passed on as it arrived in the request.
    /// </summary>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        if (Request["search"] != null)
        {
            Response.Redirect("Search.aspx?desc=1&pageIndex=0&search=" + Request["search"].ToString());
        }
    }

    /// <summary>
    /// Toggles between sort codes 0 and 5: a page sorted with 0 goes to 5, and any other code goes
    /// to 0.
    /// </summary>
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        int desc = 0;
        if (Request["search"] != null)
        {
            if (Request["desc"] != null)
            {
                desc = int.Parse(Request["desc"].ToString());
            }

            //售价
            if (desc == 0)
            {
                Response.Redirect("Search.aspx?desc=5&pageIndex=0&search=" + Request["search"].ToString());
            }
            else
            {
                Response.Redirect("Search.aspx?desc=0&pageIndex=0&search=" + Request["search"].ToString());
            }
        }
    }

    /// <summary>
    /// Toggles between sort codes 2 and 3: code 2 goes to 3, and any other code goes to 2.
    /// </summary>
    protected void ImageButton3_Click(object sender, ImageClickEventArgs e)
    {
        int desc = 0;
        if (Request["search"] != null)
        {
            if (Request["desc"] != null)
            {
                desc = int.Parse(Request["desc"].ToString());
            }

            //人气
            if (desc == 2)
            {
                Response.Redirect("Search.aspx?desc=3&pageIndex=0&search=" + Request["search"].ToString());
            }
            else
            {
                Response.Redirect("Search.aspx?desc=2&pageIndex=0&search=" + Request["search"].ToString());
            }
        }
    }

    /// <summary>
    /// Shows which sort is active by swapping the three button images for the current desc code;
    /// only desc is read here.
    /// </summary>
    private void initOrderBy(int desc, string search, int To, int brandId)
    {
        switch (desc)
        {
            case 1:
                ImageButton1.ImageUrl = "../Images/etr_03.jpg";
                ImageButton2.ImageUrl = "../Images/etr_04.jpg";
                ImageButton3.ImageUrl = "../Images/etr_07.jpg";
                break;
            case 2:
                ImageButton1.ImageUrl = "../Images/etr_01.jpg";
                ImageButton2.ImageUrl = "../Images/etr_04.jpg";
                ImageButton3.ImageUrl = "../Images/etr_08.jpg";
                break;
            case 3:
                ImageButton1.ImageUrl = "../Images/etr_01.jpg";
                ImageButton2.ImageUrl = "../Images/etr_04.jpg";
                ImageButton3.ImageUrl = "../Images/etr_09.jpg";
                break;
            case 5:
                ImageButton1.ImageUrl = "../Images/etr_01.jpg";
                ImageButton2.ImageUrl = "../Images/etr_05.jpg";
                ImageButton3.ImageUrl = "../Images/etr_07.jpg";
                break;
            // Code 4 changes no images, so the buttons keep the images set in the markup.
            case 4:
                break;
            // Code 0 and any code not listed get the default image set.
            default:
                ImageButton1.ImageUrl = "../Images/etr_01.jpg";
                ImageButton2.ImageUrl = "../Images/etr_06.jpg";
                ImageButton3.ImageUrl = "../Images/etr_07.jpg";
                break;
        }
    }
    #endregion
    #region 商品分类标题列表(2012.4.23)
    /// <summary>
    /// Builds one category row: the link text starts as the class id, is replaced with the class
    /// name, and direct child classes (rows whose Begl equals this id) are bound into the nested
    /// Repeater2.
    /// </summary>
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink2");
        Repeater rpt = (Repeater)e.Item.FindControl("Repeater2");
        Panel pl = (Panel)e.Item.FindControl("Panel1");
        DALTELIX.Models.SSF_ProClass sProClass = SSF_ProClassManager.GetSSF_ProClassById(int.Parse(hlk.Text));
        hlk.Text = sProClass.ClassName;
        string strFilterStr = DALTELIX.BLL.TemplateUse.GetClassOtherStr(sProClass);

        // IsHtml 1 gives a static class URL under /Class/ID/SellNumDesc/ with the filter string
        // from GetClassOtherStr set into a fixed underscore-separated name; otherwise
        // Class.aspx?ClassId=ID.
        if (cf.IsHtml == 1)
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/" + sProClass.Id.ToString() + "/SellNumDesc/" + "Class_" + sProClass.Id.ToString() + "_0_0_0_" + strFilterStr + "_1_0_0_0.Html";
        }
        else
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/Class.aspx?ClassId=" + sProClass.Id.ToString();
        }

        // The nested repeater is bound only when children exist, so a category with no children
        // renders no inner items.
        List<SSF_ProClass> searchTempClass = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + sProClass.Id);
        if (searchTempClass.Count > 0)
        {
            rpt.DataSource = searchTempClass;
            rpt.DataBind();
        }
    }
    /// <summary>
    /// Child category row: same id-to-name swap as Repeater1. The static file name puts the filter
    /// string in a different position from the top-level link.
    /// </summary>
    protected void Repeater2_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink9");
        DALTELIX.Models.SSF_ProClass sProClass = SSF_ProClassManager.GetSSF_ProClassById(int.Parse(hlk.Text));
        hlk.Text = sProClass.ClassName;
        string strFilterStr = DALTELIX.BLL.TemplateUse.GetClassOtherStr(sProClass);

        if (cf.IsHtml == 1)
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/" + sProClass.Id.ToString() + "/SellNumDesc/" + "Class_" + sProClass.Id.ToString() + "_0_0_0_0_0_" + strFilterStr + "_0_0.Html";
        }
        else
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/Class.aspx?ClassId=" + sProClass.Id.ToString();
        }

        List<SSF_ProClass> searchTempClass = SSF_ProClassManager.GetSSF_ProClassesListBySql("select Id,ClassName,Begl,OrderId from SSF_ProClass where Begl=" + sProClass.Id);
    }
    /// <summary>
    /// Same id-to-name swap and link building as Repeater2, for links named HyperLink10.
    /// </summary>
    protected void Repeater4_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        HyperLink hlk = (HyperLink)e.Item.FindControl("HyperLink10");
        DALTELIX.Models.SSF_ProClass sProClass = SSF_ProClassManager.GetSSF_ProClassById(int.Parse(hlk.Text));
        hlk.Text = sProClass.ClassName;
        string strFilterStr = DALTELIX.BLL.TemplateUse.GetClassOtherStr(sProClass);
        if (cf.IsHtml == 1)
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/" + sProClass.Id.ToString() + "/SellNumDesc/" + "Class_" + sProClass.Id.ToString() + "_0_0_0_0_0_" + strFilterStr + "_0_0.Html";
        }
        else
        {
            hlk.NavigateUrl = "/" + "Pattern_1" + "/Class/Class.aspx?ClassId=" + sProClass.Id.ToString();
        }
    }
    /// <summary>
    /// Called from markup with a product's standard flag and number: when the flag is false, the
    /// buy link becomes an alert telling the shopper to choose a specification on the product page
    /// first.
    /// </summary>
    public string GetThisContent(string state, string number)
    {
        // Convert.ToBoolean accepts "True"/"False" in any case, and throws FormatException on
        // other text.
        bool IsStandard = Convert.ToBoolean(state);
        if (!IsStandard)
        {
            return "javascript:alert('该商品存在商品规格，请进入商品页面，选择所需规格后再进行购买或加入购物车');";
        }
        // Cart URL with an empty Standard value followed by the product number, e.g. number 1001
        // gives /Pattern_1/Shop/ShopCart.aspx?Standard=&Number=1001.
        return "/" + "Pattern_1" + "/Shop/ShopCart.aspx?Standard=" + "&Number=" + number;
    }
    #endregion
}
