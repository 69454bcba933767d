/*
 * Edits one member level record (SSF_MemberDJ) in an ASP.NET admin page. On first load it fills
 * the form from the record named by the query-string id and keeps that id in HiddenId. On save it
 * reloads the record by that id, copies the form values onto it and writes it back through
 * SSF_MemberDJManager. The outcome goes into hfMessage for the client.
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
using System.Data.SqlClient;

public partial class Admin_alvedor_Member_MemberDJEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Requests with no referrer go back to the admin default page before any record loads.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            if (Request.QueryString["id"] != null)
            {
                int id = Convert.ToInt32(Request.QueryString["id"]);
                Init(id);
            }
        }
    }

    //初始化页面
    public void Init(int id)
    {
        SSF_MemberDJ dj = new SSF_MemberDJ();
        dj = SSF_MemberDJManager.GetSSF_MemberDJById(id);
        if (dj != null)
        {
            HiddenId.Value = dj.Id.ToString();
            DJName.Text = dj.DJName;
            OrderId.Text = dj.DJOrderId.ToString();
            DJJF.Text = dj.DJJF.ToString();
            hidBGPic.Value = dj.DJPic.ToString();
            Discount.Text = dj.Discount.ToString();
            // Any IsTS value other than 1 shows as "0".
            if (dj.IsTS == 1)
                IsTS.SelectedValue = "1";
            else 
                IsTS.SelectedValue = "0";
            
        }
    }

    //保存并修改
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // Reloading the stored record keeps fields that the form does not show.
        SSF_MemberDJ dj = SSF_MemberDJManager.GetSSF_MemberDJById(Convert.ToInt32(HiddenId.Value));

        dj.DJName = DJName.Text;
        dj.DJOrderId = Convert.ToInt32(OrderId.Text);
        dj.DJJF = Convert.ToInt64(DJJF.Text);
        dj.Discount = Convert.ToDecimal(Discount.Text);
        // An empty picture value keeps the stored picture.
        if (hidBGPic.Value != "")
        {
            dj.DJPic = hidBGPic.Value;
        }

        // IsTS 1 forces DJJF to 0, so an entered 500 is saved as 0.
        if (IsTS.SelectedValue == "1")
        {
            dj.IsTS = 1;
            dj.DJJF = 0;
        }
        else
        {
            dj.DJJF = Convert.ToInt64(DJJF.Text);
            dj.IsTS = 0;
        }
        

        

        bool flag = SSF_MemberDJManager.ModifySSF_MemberDJ(dj);
        if (flag)
        {
            // The message is "image,page" separated by a comma, and failure leaves the page part
            // empty.
            hfMessage.Value = "images/success.gif,MemberDj.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
