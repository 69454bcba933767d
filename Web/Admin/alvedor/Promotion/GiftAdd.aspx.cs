/*
 * Admin page that creates a gift record. On first load it fills a repeater with member levels from
 * SSF_GiftManager.GetMemDj. On the add click it copies the form fields into an SSF_Gift, joins the
 * ids of the checked levels, saves the record through AddSSF_Gift, and writes the outcome into
 * hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Promotion_GiftAdd : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlHead Head1;
    protected TextBox GiftName;
    protected HiddenField hidBGPic;
    protected TextBox NeedJf;
    protected TextBox MartPrice;
    protected TextBox Stocks;
    protected TextBox ChangeNum;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected Repeater Repeater1;
    protected HtmlTextArea Synopsis;
    protected ImageButton imgAdd;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            //没有来源页面而直接访问本页的，将其跳转到“../default.aspx”:
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Binding only on the first load keeps the checkbox states across postbacks, so
            // GetCheckBox can read what was ticked.
            GetMemDj();
        }


    }

    protected void GetMemDj()
    {
        Repeater1.DataSource = SSF_GiftManager.GetMemDj();
        Repeater1.DataBind();
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        SSF_Gift model = new SSF_Gift();

        model.GiftName = GiftName.Text.Trim();
        model.NeedJf = Convert.ToInt32(NeedJf.Text.Trim());
        model.MartPrice = Convert.ToDecimal(MartPrice.Text.Trim());
        model.Stocks = Convert.ToInt32(Stocks.Text.Trim());
        model.ChangeNum = Convert.ToInt32(ChangeNum.Text.Trim());
        model.BegDate = Convert.ToDateTime(SearchTimeP.Text.Trim());
        model.EndDate = Convert.ToDateTime(SearchTimeN.Text.Trim());
        model.AddDate = System.DateTime.Now;
        model.Synopsis = Synopsis.Value;
        model.GiftPic = hidBGPic.Value;
        string List = "";
        model.MemDj = GetCheckBox(Repeater1, List);

        SSF_Gift result = SSF_GiftManager.AddSSF_Gift(model);
        // A save counts as successful when the result is non-null and has a nonzero Id; hfMessage
        // holds an image path and a follow-up page, separated by a comma, with the page left empty
        // on failure.
        if (result != null && result.Id != 0)
        {
            hfMessage.Value = "images/success.gif,GiftList.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }

    /// <summary>
    /// Walks every repeater row and appends the hfId value of each checked MemDj box to List, which
    /// supplies the starting text; for example, ticking rows with ids 2 and 5 gives "2,5".
    /// </summary>
    protected string GetCheckBox(Repeater repeater, string List)
    {
        foreach (RepeaterItem reItem in repeater.Items)
        {

            CheckBox cb = reItem.FindControl("MemDj") as CheckBox;

            HiddenField hfId = reItem.FindControl("hfId") as HiddenField;

            if (cb.Checked)
            {
                if (List != "") { List = List + "," + hfId.Value; }
                else { List = hfId.Value; }

            }
        }
        // An empty selection is stored as "0".
        if (List == "") { List = "0"; }
        return List;
    }


}
