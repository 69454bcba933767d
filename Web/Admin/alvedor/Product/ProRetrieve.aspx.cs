/*
 * Drives an admin product list page that lists products a page at a time, with paging controls and
 * buttons to restore or delete the checked rows. On the first load with a pageIndex value it binds
 * that page from SSF_ProductManager and builds the pager; without one it only registers client
 * script and sets hidOtherContrl. The paging handlers rebind through GetUnit and then getFooter,
 * with the current page kept in lblp and the page total in lblpc and ddlp. A non-empty OnRack
 * query value replaces the default SearchOn of "-1" in both methods. The two button handlers walk
 * the repeater rows and act on each checked product: restoring sets its OnRack to 1 and saves it,
 * deleting removes it by id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using DALTELIX.BLL;
using DALTELIX.Models;


public partial class Admin_alvedor_Product_ProRetrieve : DALTELIX.PageClass.ProListPublic
{
    //属性Profile
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            // Hides the inherited Profile member and returns the request context's profile cast to
            // DefaultProfile.
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    //属性ApplicationInstance
    protected new System.Web.HttpApplication ApplicationInstance
    {
        get
        {
            return this.Context.ApplicationInstance;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first request binds here; on postback the handlers work from rptProList.Items,
        // lblp, lblpc and ddlp as restored by the page.
        if (!IsPostBack)
        {
            // 不缓存当前页
            Context.Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

            //如果不是页内操作，则返回首页。根据引用页面来判断是否是页内操作
            if (Request.UrlReferrer == null)
            {
                // A request with no referrer, such as a typed-in URL, is sent to the admin default
                // page instead of showing the list.
                Response.Redirect("../default.aspx");
                return;
            }

            if (Request["pageIndex"] == null)
            {
                string isCon = "";
                if (Request.QueryString["OnRack"] != null && Request.QueryString["OnRack"].ToString() != "")
                {
                    // Puts the OnRack value in the second slot of a comma-separated string, e.g.
                    // OnRack=0 gives ",0,,,,,,,,,,". The string is JavaScript-encoded before it is
                    // passed to isMoreCondition.
                    isCon =  "," + Request.QueryString["OnRack"].ToString() + ",,,,,,,,,,";
                }
                //刷新菜单，在isMoreCondition调用刷新方法
                Page.ClientScript.RegisterClientScriptBlock(GetType(), "testalert", "<script type=text/javascript >isMoreCondition('"+HttpUtility.JavaScriptStringEncode(isCon)+"');reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("商品管理") : "") + "','ProRetrieve');</script>");
                // Set after the script is built, so the admin message for 商品管理 is fetched only
                // while hidOtherContrl is still empty.
                hidOtherContrl.Value = "p";

                // Without a pageIndex the repeater stays unbound on this load.
                return;
            }

            //保存为pageIndex

            int pageIndex = Convert.ToInt32(Request["pageIndex"]);
            // Convert.ToInt32 throws on a non-numeric pageIndex. Both calls pass "-1" for SearchOn
            // and empty strings for the other filters.
            GetUnit(pageIndex, "-1","", "", "", "", "", "", "", "", "");
            getFooter(pageIndex, "-1", "", "", "", "", "", "", "", "", "");
           
        }
    }

    //绑定商品列表
    protected void GetUnit(int currentpage, string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
    {
        if (Request.QueryString["OnRack"] != null && Request.QueryString["OnRack"].ToString() != "")
        {
            SearchOn = Request.QueryString["OnRack"].ToString();
        }
        // currentpage goes straight to the manager, which returns that page's rows for the
        // repeater to render.
        rptProList.DataSource = SSF_ProductManager.GetProductListByCondition(currentpage, SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass);

        rptProList.DataBind();
    }

    /// <summary>
    /// 设置脚注
    /// </summary>
    /// <param name="page">当前页码</param>
    public void getFooter(int page, string SearchOn, string SearchHot, string SearchNew, string SearchGood, string SearchTj, string SearchProName, string SearchProNumber, string SearchTimeP, string SearchTimeN, string proClass)
    {
        // A non-empty OnRack query value replaces the SearchOn the caller passed, so the count and
        // page total follow the query string. GetUnit applies the same override, so the rows
        // shown match them.
        if (Request.QueryString["OnRack"] != null && Request.QueryString["OnRack"].ToString() != "")
        {
            SearchOn = Request.QueryString["OnRack"].ToString();
        }

        //设置总页数
        int pageCount = SSF_ProductManager.GetPageCount(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass);
        ProAllNum.Text = SSF_ProductManager.GetCount(SearchOn, SearchHot, SearchNew, SearchGood, SearchTj, SearchProName, SearchProNumber, SearchTimeP, SearchTimeN, proClass).ToString();

        // An empty result still shows page 1 of 1, so ddlp gets one item and selecting page 1 is
        // valid.
        if (pageCount == 0)
        {
            pageCount = 1;
        }
        lblp.Text = page.ToString();
        lblpc.Text = pageCount.ToString();

        //下拉框值显示
        ddlp.Items.Clear();
        for (int i = 0; i < pageCount; i++)
        {
            // e.g. pageCount 3 gives items "1", "2" and "3". Setting SelectedValue to a page
            // outside them throws.
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        ddlp.SelectedValue = page.ToString();

        #region hyperlink 控制
        //下一页、末页控制
        if (pageCount == page)
        {
            hln.Enabled = false;
            hlla.Enabled = false;

        }
        else
        {
            hln.Enabled = true;
            hlla.Enabled = true;
        }
        //首页、上一页控制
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
        #endregion
    }

    protected void hlfir_Click(object sender, EventArgs e)
    {
        
        // lblp holds the page on display, so nothing is rebound when it already shows page 1.
        if (!lblp.Text.Equals("1"))
        {
       GetUnit(1, "-1","", "", "", "", "", "", "", "", "");

            getFooter(1, "-1","", "", "", "", "", "", "", "", "");

        }
        
        
    }

    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, so the test fails. Otherwise it jumps only while the
        // selected page is below ddlp.Items.Count, which equals the last page number.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
          {
              if (!lblpc.Text.Equals("0"))
              {
                  GetUnit(ddlp.Items.Count, "-1", "", "", "", "", "", "", "", "", "");

                  getFooter(ddlp.Items.Count, "-1", "", "", "", "", "", "", "", "", "");

              }
          }  

    }

    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!lblp.Text.Equals("1"))
        {
            // The target page comes from lblp, e.g. lblp "4" binds page 3.
            GetUnit(Convert.ToInt32(lblp.Text) - 1, "-1", "", "", "", "", "", "", "", "", "");

            getFooter(Convert.ToInt32(lblp.Text) - 1, "-1", "", "", "", "", "", "", "", "", "");
            
        }
    }

    protected void hln_Click(object sender, EventArgs e)
    {
           // Same guard as Last: with 5 pages and page 2 selected, lblp "2" leads to page 3 being
           // bound.
           if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count)
          {
              if (!lblpc.Text.Equals("0"))
              {
                  GetUnit(Convert.ToInt32(lblp.Text) + 1, "-1", "", "", "", "", "", "", "", "", "");

                  getFooter(Convert.ToInt32(lblp.Text) + 1, "-1", "", "", "", "", "", "", "", "", "");
              }
          }  

    }

    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
      
        
        // Set before binding, though getFooter writes the same value into lblp again.
        lblp.Text = ddlp.SelectedValue;

        GetUnit(Convert.ToInt32(ddlp.SelectedValue), "-1", "", "", "", "", "", "", "", "", "");

        getFooter(Convert.ToInt32(ddlp.SelectedValue), "-1", "", "", "", "", "", "", "", "", "");
    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        int total = 0;
        try
        {
            foreach (RepeaterItem item in rptProList.Items)
            {
            
                // Each repeater row carries a CheckOne checkbox and a CheckId label whose text is
                // the product id.
                CheckBox cb = (CheckBox)item.FindControl("CheckOne");
                Label l =(Label) item.FindControl("CheckId");
                if (cb.Checked)
                {

                  
                    int id = Convert.ToInt32(l.Text);

                    SSF_Product t = SSF_ProductManager.GetSSF_ProductById(id);

                    // Restoring sets OnRack to 1 and saves the whole product through
                    // ModifySSF_Product.
                    t.OnRack = 1;

                    SSF_ProductManager.ModifySSF_Product(t);

                    total++;

                    Response.Write("<script language=javascript>alert('商品已还原!');location='ProRetrieve.aspx'</script>");
                }
            }
            // If no row is checked, the page asks for a selection and reloads ProRetrieve.aspx.
            if (total == 0)
            {
                Response.Write("<script language=javascript>alert('请选择一项进行还原!');location='ProRetrieve.aspx'</script>");

            }
        }
        catch
        {
            // Any exception, such as a non-numeric id, shows the failure alert and goes back one
            // history step. Rows handled before the failure stay restored.
            Response.Write("<script language=javascript>alert('还原失败！');location='javascript:history. go(-1)'</script>");
        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int total = 0;
        try
        {
            foreach (RepeaterItem item in rptProList.Items)
            {
                
                CheckBox cb = (CheckBox)item.FindControl("CheckOne");
                Label l = (Label)item.FindControl("CheckId");
                if (cb.Checked)
                {
                    int id = Convert.ToInt32(l.Text);
                   
                    // Each checked id is deleted as soon as it is reached, so a failure partway
                    // leaves earlier deletions in place.
                    SSF_ProductManager.DeleteSSF_ProductById(id);
                    total++;
                    Response.Write("<script language=javascript>alert('删除成功!');location='ProRetrieve.aspx'</script>");
                }
            }
            if (total == 0)
            {
                Response.Write("<script language=javascript>alert('请选择一项进行删除!');location='ProRetrieve.aspx'</script>");

            }
        }
        catch
        {
            // Any exception from the loop shows the delete-failure alert and sends the browser
            // back one history step.
            Response.Write("<script language=javascript>alert('删除失败！');location='javascript:history. go(-1)'</script>");
        }
 
         
            
          }
}
