/*
 * Edits one gift record chosen by the "id" query string. On first load the form is filled from
 * that record, and a repeater lists member levels, ticking those found in the record's
 * comma-separated MemDj value. On update the record is read again, its fields are replaced with
 * the form values, and MemDj is rebuilt from the ticked boxes. The stored result is reported
 * through hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using System.Collections.Generic;
using DALTELIX.Models;

public partial class Admin_alvedor_Promotion_GiftEdit : System.Web.UI.Page
{
    /// <summary>
    /// 页面加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                // Response.Redirect ends the response here, so the form is never filled for
                // requests that arrive without a referrer.
                Response.Redirect("../default.aspx");
            }
            GetGift();

            Repeater1.DataSource = SSF_GiftManager.GetMemDj();
            // The handler must be attached before DataBind, or ItemDataBound would not run and no
            // box would be ticked. On postbacks the boxes keep their state from view state.
            Repeater1.ItemDataBound += new RepeaterItemEventHandler(Repeater1_ItemDataBound);

            Repeater1.DataBind();
        }
    }

    /// <summary>
    /// 获取信息
    /// </summary>
    protected void GetGift()
    {
        if (Request.QueryString["id"] != null)
        {
            int id = Convert.ToInt32(Request.QueryString["id"]);
            SSF_Gift model = SSF_GiftManager.GetSSF_GiftById(id);
            GiftName.Text = model.GiftName;
            NeedJf.Text = model.NeedJf.ToString();
            MartPrice.Text = model.MartPrice.ToString();
            Stocks.Text = model.Stocks.ToString();
            ChangeNum.Text = model.ChangeNum.ToString();
            SearchTimeP.Text = model.BegDate.ToString();
            SearchTimeN.Text = model.EndDate.ToString();
            hidBGPic.Value = model.GiftPic.ToString();
            Synopsis.Value = model.Synopsis.ToString();
            lipin.ImageUrl = model.GiftPic.ToString();
        }
        else
        {
            // Without an id, the page shows an alert script and returns the browser to the
            // previous page.
            Response.Write("<script>alert('操作错误!');history.back();</script>");
            return;
        }
    }

    /// <summary>
    /// 转换等级
    /// </summary>
    private void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if ((e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem))
        {

            // The record is read again for each bound row to get its level list.
            IList<string> list = GetList(GetMemDj());
            CheckBox MemDj = e.Item.FindControl("MemDj") as CheckBox;
            System.Web.UI.WebControls.HiddenField Id = e.Item.FindControl("hfId") as System.Web.UI.WebControls.HiddenField;
            for (int i = 0; i < list.Count; i++)
            {
                // This is an exact string match. For example, MemDj "1,3" ticks the rows whose
                // hfId is "1" or "3".
                if (Id.Value == list[i])
                {
                    MemDj.Checked = true;
                }
            }

        }
    }

    public IList<string> GetList(string List)
    {
        IList<string> list = new List<string>();
        string str = List;
        // An empty string gives an empty list. Parts are not trimmed, so "1, 3" yields " 3", which
        // matches no id.
        if (str != "")
        {
            foreach (string items in str.Split(','))
            {
                list.Add((items).ToString());
            }
        }
        return list;
    }

    /// <summary>
    /// 会员等级
    /// </summary>
    protected string GetMemDj()
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_Gift model = SSF_GiftManager.GetSSF_GiftById(id);
        return model.MemDj;
    }

    /// <summary>
    /// 修改礼品
    /// </summary>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["id"]);
        SSF_Gift model = SSF_GiftManager.GetSSF_GiftById(id);
        model.GiftName = GiftName.Text.Trim();
        // The numeric and date fields are parsed with Convert, so text that cannot be parsed
        // throws here.
        model.NeedJf = Convert.ToInt32(NeedJf.Text.Trim());
        model.MartPrice = Convert.ToDecimal(MartPrice.Text.Trim());
        model.Stocks = Convert.ToInt32(Stocks.Text.Trim());
        model.ChangeNum = Convert.ToInt32(ChangeNum.Text.Trim());
        model.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        model.EndDate = Convert.ToDateTime(SearchTimeN.Text.Trim());
        // AddDate is reset to the current time on every edit.
        model.AddDate = System.DateTime.Now;
        model.Synopsis = Synopsis.Value;
        model.GiftPic = hidBGPic.Value;
        string Member = "";
        // The empty seed makes GetCheckBox build the list from scratch.
        model.MemDj = GetCheckBox(Repeater1, Member);
        if (SSF_GiftManager.ModifySSF_Gift(model) > 0)
        {
            // The value holds a result image and a page to go to, separated by a comma; on failure
            // the page part is empty.
            hfMessage.Value = "images/success.gif,GiftList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// 得到多选按钮数组
    /// </summary>
    protected string GetCheckBox(Repeater repeater, string List)
    {
        foreach (RepeaterItem ri in repeater.Items)
        {
            CheckBox MemDj = ri.FindControl("MemDj") as CheckBox;
            System.Web.UI.WebControls.HiddenField Id = ri.FindControl("hfId") as System.Web.UI.WebControls.HiddenField;
            if (MemDj.Checked)
            {
                // Ids of ticked rows are joined with commas. For example, rows 1, 2 and 3 with 1
                // and 3 ticked give "1,3".
                if (List != "")
                {
                    List = List + "," + Id.Value;


                }
                else
                {
                    List = Id.Value;
                }
            }
        }
        if (List == "")
        {
            // If no level is ticked, "0" is stored instead of an empty string.
            List = "0";
        }
        return List;
    }
}
