/*
 * Admin page for the price display settings, kept in the single record with Id 1. On the first
 * load it shows six flags in six checkboxes: market, main and member prices, for the list view and
 * the detail view. On submit it writes the checkbox states back into that record. It then updates
 * the record or adds a new one, and reports the result through a hidden field.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.Models;

public partial class Admin_alvedor_System_PriceShowType : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {//刚开始加载页面时
            // Without a referrer the visitor is redirected, and Response.Redirect ends the
            // response, so the settings are not loaded.
            if (Request.UrlReferrer == null)
            {//通过URL直接访问页面时
                Response.Redirect("../default.aspx");
            }
            SSF_ShowPriceType model = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);//根据序号找到相应的价格设置
            // The flags are stored as integers, and Convert.ToBoolean treats 0 as unchecked and
            // any nonzero value as checked.
            this.CheckBox1.Checked = Convert.ToBoolean(model.IsShowMarketPriceOfList);
            this.CheckBox2.Checked = Convert.ToBoolean(model.IsShowMainPriceOfList);
            this.CheckBox3.Checked = Convert.ToBoolean(model.IsShowMembersPriceOfList);
            this.CheckBox4.Checked = Convert.ToBoolean(model.IsShowMarketPriceOfDetail);
            this.CheckBox5.Checked = Convert.ToBoolean(model.IsShowMainPriceOfDetail);
            this.CheckBox6.Checked = Convert.ToBoolean(model.IsShowMembersPriceOfDetail);
        }      

    }
    //提交  设置的价格
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        SSF_ShowPriceType model = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
        // Convert.ToInt32 turns a checked box into 1 and an unchecked one into 0.
        model.IsShowMarketPriceOfList = Convert.ToInt32(this.CheckBox1.Checked);
        model.IsShowMainPriceOfList = Convert.ToInt32(this.CheckBox2.Checked);
        model.IsShowMembersPriceOfList = Convert.ToInt32(this.CheckBox3.Checked);
        model.IsShowMarketPriceOfDetail = Convert.ToInt32(this.CheckBox4.Checked);
        model.IsShowMainPriceOfDetail = Convert.ToInt32(this.CheckBox5.Checked);
        model.IsShowMembersPriceOfDetail = Convert.ToInt32(this.CheckBox6.Checked);
        // A nonzero Id means the record exists and is modified; otherwise a new record is added.
        if (model.Id != 0)
        {//修改提交时
            try
            {
                SSF_ShowPriceTypeManager.ModifySSF_ShowPriceType(model);//执行修改操作
                // The hidden value is an image path and a page name joined by a comma, and the
                // page part is empty on failure.
                this.hfMessage.Value = "images/success.gif,PriceShowType.aspx"; 
            }
            catch (Exception)
            {
                this.hfMessage.Value = "images/fail.gif,";
            }
        }
        else
        {//添加提交时
            SSF_ShowPriceType modelTemp = SSF_ShowPriceTypeManager.AddSSF_ShowPriceType(model);//继续添加操作
            // Adding counts as a success only when a record with a nonzero Id comes back, and
            // unlike modifying, exceptions are not caught here.
            if (modelTemp != null && modelTemp.Id != 0)
            {
                this.hfMessage.Value = "images/success.gif,PriceShowType.aspx";
            }
            else
            {
                this.hfMessage.Value = "images/fail.gif,";
            }
        }


    }

}
