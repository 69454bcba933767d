/*
 * Drives the admin page that lists orders, including the order recycle bin, with paging, a nested
 * list of cart items per order, delete and restore actions on single orders, bulk deletion and
 * checkbox helpers. On first load it either emits a client script describing the query-string
 * filter or, when pageIndex is given, binds the recycle-bin list. Every refresh pairs
 * GetOrderList, which binds the rows, with getFooter, which rebuilds the pager; both take the same
 * nineteen filter arguments. The pager handlers read the current page back from lblp, lblpc and
 * ddlp, which getFooter wrote on the previous request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
using DALTELIX.PageClass;

public partial class Admin_alvedor_Order_OrderRetrieve : OrderPublic
{
    /// <summary>
    /// Does its work only on the first GET; postbacks are handled by the event methods below, with
    /// controls restored from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // A request with no referrer is sent to the admin default page; Response.Redirect with
            // one argument ends the response, so nothing below runs for it.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            } 
           
            if (Request["pageIndex"] == null)
            { 
                // The string has fifteen empty positions followed by four numbers, the same shape
                // as the fifteen text and four integer arguments of GetOrderList. For example
                // State=3 with no type gives ",,,,,,,,,,,,,,,0,0,0,3,".
                string strOtherTestAlert = "";
                // Convert.ToInt32 throws FormatException if State or type is not numeric. If State
                // is present but empty while type is set, none of the three branches matches and
                // the string stays empty.
                if (Request.QueryString["State"] != null && Request.QueryString["State"].ToString() != "" && Request.QueryString["type"] == null)
                {
                    //state不等于空 type为空
                    strOtherTestAlert = ",,,,,,,,,,,,,,,0,0,0," + Convert.ToInt32(Request.QueryString["State"].ToString()) + ",";
                }
                if (Request.QueryString["State"] == null && Request.QueryString["type"] != null && Request.QueryString["type"].ToString() != "")
                {
                    //state等于空 type不等于空 
                    strOtherTestAlert = ",,,,,,,,,,,,,,," + Convert.ToInt32(Request.QueryString["type"].ToString()) + ",0,0,0,";
                }
                if ((Request.QueryString["State"] != null && Request.QueryString["State"].ToString() != "") && (Request.QueryString["type"] != null && Request.QueryString["type"].ToString() != ""))
                {
                    //state和type都不等于空 
                    strOtherTestAlert = ",,,,,,,,,,,,,,," + Convert.ToInt32(Request.QueryString["type"].ToString()) + ",0,0," + Convert.ToInt32(Request.QueryString["State"].ToString()) + ",";
                }
                // The admin message is looked up only while hidOtherContrl is empty; otherwise an
                // empty message is passed to reSizeThisDiv.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >isMoreCondition('" + strOtherTestAlert + "');reSizeThisDiv('" + (hidOtherContrl.Value == "" ? BLLAjaxLogic.GetAdminMessage("订单管理") : "") + "','OrderRetrieve');</script>");
                hidOtherContrl.Value = "p";
            }
            //订单回收站

            #region 订单回收站

            else
            {
                // Despite its name this is the page number to show; a non-numeric pageIndex throws
                // here.
                int maxpage = Convert.ToInt32(Request["pageIndex"]);
                int state = 0;
                
                // QueryString keys are not case-sensitive, so this reads the same State value as
                // the branch above.
                if (Request.QueryString["state"]!=null)
                {
                    state = Convert.ToInt32(Request.QueryString["state"]);
                }
                // "n" is passed as statelist and the query-string state goes in the last integer
                // position; every text filter is empty.
                GetOrderList(maxpage, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", state, 0, 0, 0);
                getFooter(maxpage, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", state, 0, 0, 0);
            }
            #endregion
        }
    }

    /// <summary>
    /// 获取订单列表
    /// </summary>
    /// <param name="currentpage"></param>
    /// <param name="userId"></param>
    /// <param name="orderId"></param>
    /// <param name="btime"></param>
    /// <param name="etime"></param>
    /// <param name="statetype"></param>
    /// <param name="statetypeid"></param>
    /// <param name="statelist"></param>
    /// <param name="companyid"></param>
    /// <param name="paytype"></param>
    /// <param name="posttype"></param>
    /// <param name="name"></param>
    /// <param name="phone"></param>
    /// <param name="address"></param>
    /// <param name="ddip"></param>
    /// <param name="type"></param>
    /// <param name="paytypename"></param> 
    /// <param name="junk"></param> 
    /// <param name="proGroupBuySecKillState"></param>
    protected void GetOrderList(int currentpage, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename, int junk, int proGroupBuySecKillState)
    {
        // Binding fires ItemCreated and ItemDataBound for each row, which fill and wire the nested
        // cart repeater.
        this.rptOrderList.DataSource = SSF_OrderFormManager.GetSSF_OrderFormListByCondition(currentpage, userId,orderId,btime,etime,statetype,statetypeid,statelist,companyid,paytype,posttype,name,phone,address,ddip,type,paytypename,junk,proGroupBuySecKillState);
        this.rptOrderList.DataBind();

    }

    /// <summary>
    /// 分页
    /// </summary>
    public void getFooter(int page, string userId, string orderId, string btime, string etime, string statetype, string statetypeid, string statelist, string companyid, string paytype, string posttype, string name, string phone, string address, string ddip, int type, int paytypename,int junk,int proGroupBuySecKillState)
    {
        // lpc is the number of pages for this filter and lblallcount shows the total number of
        // matching orders.
        int lpc = SSF_OrderFormManager.GetOrderPageCount(page, userId,orderId,btime,etime,statetype,statetypeid,statelist,companyid,paytype,posttype,name,phone,address,ddip,type,paytypename, junk, proGroupBuySecKillState);
        this.lblallcount.Text = SSF_OrderFormManager.GetOrderAllCount(userId, orderId, btime, etime, statetype, statetypeid, statelist, companyid, paytype, posttype, name, phone, address, ddip, type, paytypename, junk,proGroupBuySecKillState).ToString();

        // An empty result still gets one page, so the dropdown has an entry and the pager reads "1
        // of 1".
        if (lpc == 0) { lpc = 1; }
        lblp.Text = page.ToString();
        lblpc.Text = lpc.ToString();
        ddlp.Items.Clear();
        for (int i = 0; i < lpc; i++)
        {
            ddlp.Items.Add(Convert.ToString(i + 1));
        }
        // SelectedValue must be one of the items just added, so page has to lie between 1 and lpc
        // or this throws. With lpc=3 and page=3, next and last are disabled below while first and
        // previous stay enabled.
        ddlp.SelectedValue = page.ToString();
        if (lpc == page)
        {
            this.hln.Enabled = false;
            this.hlla.Enabled = false;
        }
        else
        {
            this.hln.Enabled = true;
            this.hlla.Enabled = true;
        }
        if (page == 1)
        {
            this.hlfir.Enabled = false;
            this.hlp.Enabled = false;
        }
        else
        {
            this.hlfir.Enabled = true;
            this.hlp.Enabled = true;
        }
    }
    /// <summary>
    /// Jumps to page 1 unless lblp already shows it. Like the other pager handlers it passes 0 in
    /// every integer position, so a state from the query string is not carried over.
    /// </summary>
    protected void hlfir_Click(object sender, EventArgs e)
    {
        if (!this.lblp.Text.Equals("1"))
        {
            this.GetOrderList(1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
    }
    protected void hlla_Click(object sender, EventArgs e)
    {
        // An empty selection maps to 9999999, which is never below the item count, so nothing
        // happens. With 5 pages and page 2 selected, 2 < 5 and the list jumps to page 5; on page 5
        // the test fails.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !this.lblpc.Text.Equals("0"))
        {
            this.GetOrderList(ddlp.Items.Count, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(ddlp.Items.Count, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
    }
    protected void hlp_Click(object sender, EventArgs e)
    {
        if (!this.lblp.Text.Equals("1"))
        {
            // lblp holds the page last shown by getFooter, so this moves back one page.
            this.GetOrderList(Convert.ToInt32(this.lblp.Text) - 1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(Convert.ToInt32(this.lblp.Text) - 1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
    }
    protected void hln_Click(object sender, EventArgs e)
    {
        // Same guard as hlla_Click: it moves on only when the selected page is below the page
        // count.
        if ((ddlp.SelectedValue == "" ? 9999999 : Convert.ToInt32(ddlp.SelectedValue)) < ddlp.Items.Count && !this.lblpc.Text.Equals("0"))
        {
            this.GetOrderList(Convert.ToInt32(this.lblp.Text) + 1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(Convert.ToInt32(this.lblp.Text) + 1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
    }
    protected void ddlp_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The dropdown's value is the page number chosen by the user.
        this.GetOrderList(Convert.ToInt32(ddlp.SelectedValue), "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        this.getFooter(Convert.ToInt32(ddlp.SelectedValue), "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
    }
    protected void rptOrderList_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator rows have no cart repeater, so only data rows are handled.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {
            Repeater rptshoplist = e.Item.FindControl("rptShopList") as Repeater;
            HiddenField hforderID = e.Item.FindControl("hfOrderId") as HiddenField;

            //每个产品
            rptshoplist.DataSource = SSF_ShopCartManager.GetAllSSF_ShopCartFormid(hforderID.Value);
            rptshoplist.DataBind();
            // Only the first cart row of each order shows its plshow panel.
            if (rptshoplist.Items.Count > 0)
            {
                Panel p = rptshoplist.Items[0].FindControl("plshow") as Panel;
                p.Visible = true;
            }
        }

    }
    protected void rptOrderList_ItemCreated(object sender, RepeaterItemEventArgs e)
    {
        // Handlers are attached here, not in ItemDataBound, because ItemCreated also runs when
        // rows are rebuilt from view state on postback, so commands from nested rows reach
        // rptshoplist_ItemCommand.
        if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
        {
            Repeater rptshoplist = e.Item.FindControl("rptShopList") as Repeater;
            rptshoplist.ItemCommand += new RepeaterCommandEventHandler(rptshoplist_ItemCommand);
        }
    }

    void rptshoplist_ItemCommand(object source, RepeaterCommandEventArgs e)
    {
        if (e.CommandName == "del")
        {

            // The command argument is the order's form id, not the numeric id used by lbDel_Click.
            string formid = e.CommandArgument.ToString();
            SSF_OrderForm model = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid);
            SSF_OrderFormManager.DeleteSSF_OrderForm(model);

            // If pageIndex is missing from the request, Convert.ToInt32 on a null string gives 0.
            int currentpage = Convert.ToInt32(Request["pageIndex"]);
            this.GetOrderList(currentpage, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(currentpage, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }

        if (e.CommandName == "op")
        {
            string formid1 = e.CommandArgument.ToString();
            SSF_OrderForm model1 = SSF_OrderFormManager.GetSSF_OrderFormByFormId(formid1);
            // Setting State to 0 returns the order from the recycle bin; the change is saved
            // before the operation record is written.
            model1.State = 0;
            SSF_OrderFormManager.ModifySSF_OrderForm(model1);

            #region 添加订单操作信息表
            SSF_OrderOperator addSop = new SSF_OrderOperator();
            // Needs the Admin cookie with an AdminId value; if either is missing this line throws.
            addSop.OperatorName = "管理员：" + Request.Cookies["Admin"]["AdminId"].ToString();
            addSop.OperatorCount = "卖家还原订单";
            addSop.OperatorTime = DateTime.Now;
            addSop.OrderId = model1.FormId;
            SSF_OrderOperatorManager.AddSSF_OrderOperator(addSop);
            #endregion

            int currentpage1 = Convert.ToInt32(Request["pageIndex"]);
            this.GetOrderList(currentpage1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
            this.getFooter(currentpage1, "", "", "", "", "", "", "n", "", "", "", "", "", "", "", 0, 0, 0, 0);
        }
    }

    //删除订单
    protected void lbDel_Click(object sender, EventArgs e)
    {
        int dd = 0;
        try
        {
            // Checkbox states here are the values posted back, since the rows were rebuilt from
            // view state.
            foreach (RepeaterItem ri in rptOrderList.Items)
            {
                CheckBox CheckOne = (CheckBox)ri.FindControl("CheckOne");
                Label CheckId = (Label)ri.FindControl("CheckId");
                if (CheckOne.Checked == true)
                {
                    // CheckId holds the numeric order id; a non-numeric label throws and the catch
                    // below reports failure.
                    int intID = Convert.ToInt32(CheckId.Text);
                    SSF_OrderFormManager.DeleteSSF_OrderFormById(intID);
                    dd++;
                    // A script is written for each deleted row; each one alerts and reloads the
                    // page.
                    Response.Write("<script language=javascript>alert('订单已删除!');location='OrderRetrieve.aspx'</script>");
                }
            }

            // dd counts the deleted rows, so the prompt appears only when nothing was checked.
            if (dd == 0)
                Response.Write("<script language=javascript>alert('请选择一项进行删除!');location='OrderRetrieve.aspx'</script>");

        }
        catch
        {
            Response.Write("<script language=javascript>alert('删除失败！');location='javascript:history. go(-1)'</script>");
        }
    }
    #region 全选、反选、取消选择
    /// <summary>
    /// These helpers act on the server after a postback and change only the rows of the page now
    /// bound.
    /// </summary>
    protected void DownCheckAll(object sender, EventArgs e)
    {
        CheckBox CheckOne;
        foreach (RepeaterItem ri in rptOrderList.Items)
        {
            CheckOne = (CheckBox)ri.FindControl("CheckOne");
            CheckOne.Checked = true;
        }
    }
    //反选(选择全部后反选)
    protected void DownCheckFan(object sender, EventArgs e)
    {
        CheckBox CheckOne;
        foreach (RepeaterItem ri in rptOrderList.Items)
        {
            CheckOne = (CheckBox)ri.FindControl("CheckOne");
            // Flips each row's checkbox, so checked rows become unchecked and the rest become
            // checked.
            if (CheckOne.Checked == true)
            {
                CheckOne.Checked = false;
            }
            else
            {
                CheckOne.Checked = true;
            }
        }
    }
    protected void DownCheckNone(object sender, EventArgs e)     //全不选
    {
        CheckBox CheckOne;
        foreach (RepeaterItem ri in rptOrderList.Items)
        {
            CheckOne = (CheckBox)ri.FindControl("CheckOne");
            CheckOne.Checked = false;
        }
    }
    #endregion
}
