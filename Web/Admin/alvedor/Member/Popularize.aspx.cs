/*
 * Loads the popularize settings record with id 1 into form controls on the first visit and writes
 * the edited values back when the image button is clicked. A first request without a referrer is
 * redirected to the admin default page. The save handler reports its outcome through hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.BLL;
using DALTELIX.Models;

//赏罚机制表

public partial class Admin_alvedor_Member_Popularize : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        //没有合法的form过来，一律返回首页
        if (!this.Page.IsPostBack)
        {
            // Direct navigation with no referring page is sent away, and the return skips all form
            // setup.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            SSF_SetPopularize SSF_SetPopularize = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);
            txtBi.Text = SSF_SetPopularize.TiCheng.ToString();
            GetMessage();
        }
    }

    /// <summary>
    /// 读取数据
    /// </summary>
    protected void GetMessage()
    {
        SSF_SetPopularize SSF_SetPopularize = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);

        if (SSF_SetPopularize != null)
        {
            // The flags are inverted: IsJf 1 selects radio value "0" and fills Jf, and any other
            // IsJf value selects "1".
            if (SSF_SetPopularize.IsJf == 1)
            {
                rdoUnUses.SelectedValue = "0";
                Jf.Text = SSF_SetPopularize.Jf.ToString();
            }
            else
            {
                rdoUnUses.SelectedValue = "1";
            }
            poContent.Text = SSF_SetPopularize.Content;
        }
    }



    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

        SSF_SetPopularize SSF_SetPopularize = SSF_SetPopularizeManager.GetSSF_SetPopularizeById(1);

        if (SSF_SetPopularize != null)
        {
            if (rdoUnUses.SelectedValue == "0")
            {
                SSF_SetPopularize.IsJf = 1;
                // These conversions run before the try block, so empty or non-numeric text throws
                // here instead of producing the fail message.
                SSF_SetPopularize.Jf = Convert.ToInt32(Jf.Text.Trim());
            }
            else
            {
                SSF_SetPopularize.IsJf = 0;
            }
            SSF_SetPopularize.Content = poContent.Text.Trim();

            SSF_SetPopularize.TiCheng = Convert.ToDecimal(txtBi.Text);
            try
            {
                SSF_SetPopularizeManager.ModifySSF_SetPopularize(SSF_SetPopularize);
                // The value holds an image path and a page to go to next, separated by a comma; on
                // failure the page part is empty.
                hfMessage.Value = "images/success.gif,Popularize.aspx";
            }
            catch
            {
                hfMessage.Value = "images/fail.gif,";
            }
        }
    }
}
