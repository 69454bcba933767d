/*
 * Edits one promotional activity chosen by the query-string "id". On first load it fills the form
 * from the stored activity, using the ActivityRule code to pick a radio button and the field that
 * shows Condition. On the image-button click it reloads the same record, copies the form values
 * back, turns the checked radio into a rule code, saves it, and puts a result string in hfMessage.
 * GetCoupon and GetGift both rebind the shared GiftName list, and ddlGC switches between them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Xml.XPath;
using System.Xml.Xsl;
using DALTELIX.BLL;
using DALTELIX.Models;

public class Admin_alvedor_Promotion_ActivityEdit : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox txtName;
    protected TextBox txtReMarks;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected RadioButtonList Issue;
    protected TextBox AppointMoney;
    protected RadioButton rbZK;
    protected TextBox ZheKou;
    protected RadioButton rbM;
    protected TextBox Money;
    protected RadioButton rbGC;
    protected DropDownList ddlGC;
    protected DropDownList GiftName;
    protected RadioButton rbE;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    /// <summary>
    /// 页载入
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            // With no referrer, for example when the URL is typed directly, the visitor is sent to
            // ../default.aspx and the form is never filled.
            if (this.Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }
            GetActivity();

        }
    }
    /// <summary>
    /// 查询活动
    /// </summary>
    protected void GetActivity()
    {
        // With no id in the query string nothing is loaded, and the controls keep their markup
        // defaults.
        if (Request.QueryString["id"] != null)
        {
            int  id=Convert.ToInt32(Request.QueryString["id"]);
            SSF_Activity SSF_Activity = SSF_ActivityManager.GetSSF_ActivityById(id);
            this.txtReMarks.Text = SSF_Activity.ActivityDes;
            this.txtName.Text = SSF_Activity.ActivityName;
            this.AppointMoney.Text = SSF_Activity.AppointMoney.ToString();
            this.SearchTimeP.Text = SSF_Activity.BegDate.ToString();
            this.SearchTimeN.Text = SSF_Activity.EndDate.ToString();
            this.Issue.SelectedValue = SSF_Activity.Issue.ToString();
            // Rule codes seen on this page: 1 is coupon, 2 is discount (ZheKou), 3 is money, 4 is
            // gift, and 5 is the rbE option with an empty Condition.
            if (SSF_Activity.ActivityRule == 1)
            {
                // The list has to be bound before SelectedValue is set, because Condition must
                // match the Id of an item that is already in GiftName.
                GetCoupon();
                this.rbGC.Checked = true;
                ddlGC.SelectedValue = "1";
                this.GiftName.SelectedValue = SSF_Activity.Condition.ToString();
            }
            if (SSF_Activity.ActivityRule == 2)
            {
                this.rbZK.Checked = true;
                this.ZheKou.Text = SSF_Activity.Condition.ToString();
            }
            if (SSF_Activity.ActivityRule == 3)
            {
                this.rbM.Checked = true;
                this.Money.Text = SSF_Activity.Condition.ToString();
            }
            if (SSF_Activity.ActivityRule == 4)
            {
                GetGift();
                this.rbGC.Checked = true;
                ddlGC.SelectedValue = "0";
                this.GiftName.SelectedValue = SSF_Activity.Condition.ToString();
            }
            if (SSF_Activity.ActivityRule == 5)
            {
                this.rbE.Checked = true;
            }
        }
    }
    /// <summary>
    /// 活动编辑
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void imgUpdate_Click(object sender, ImageClickEventArgs e)
    {
        // The stored record is fetched first, so properties the form does not touch keep their
        // loaded values when the object is passed to ModifySSF_Activity.
        int id  = Convert.ToInt32(Request.QueryString["id"]);
        SSF_Activity SSF_Activity = SSF_ActivityManager.GetSSF_ActivityById(id);

        SSF_Activity.ActivityDes = this.txtReMarks.Text.Trim();        
        SSF_Activity.ActivityName=this.txtName.Text.Trim();
        // AddDate is reset to the current time on every save, not only on creation.
        SSF_Activity.AddDate = DateTime.Now;       
        // Convert.ToDecimal and Convert.ToDateTime throw FormatException on text that does not
        // parse, including an empty box.
        SSF_Activity.AppointMoney = Convert.ToDecimal(this.AppointMoney.Text.Trim());
        SSF_Activity.BegDate = Convert.ToDateTime(this.SearchTimeP.Text.Trim());
        SSF_Activity.EndDate = Convert.ToDateTime(this.SearchTimeN.Text.Trim());        
        SSF_Activity.Issue = Convert.ToInt32(this.Issue.SelectedValue);

        // These checks run one after another. If none of the radios is checked, the rule and
        // Condition keep their stored values.
        if (rbZK.Checked)
        {
            SSF_Activity.ActivityRule = 2;
            SSF_Activity.Condition = ZheKou.Text.Trim();
        }
        if (rbM.Checked)
        {
            SSF_Activity.ActivityRule = 3;
            SSF_Activity.Condition = Money.Text.Trim();
        }
        if (rbE.Checked)
        {
            SSF_Activity.ActivityRule = 5;
            SSF_Activity.Condition = "";
        }
        if (rbGC.Checked)
        {
            // The value "0" means gift (rule 4) and "1" means coupon (rule 1). For example,
            // choosing a gift whose Id is 7 saves rule 4 with Condition "7".
            if (ddlGC.SelectedValue == "0")
            {
                SSF_Activity.ActivityRule = 4;
            }
            if (ddlGC.SelectedValue == "1")
            {
                SSF_Activity.ActivityRule = 1;
            }
            SSF_Activity.Condition = GiftName.SelectedValue.ToString();
        }
        int result = SSF_ActivityManager.ModifySSF_Activity(SSF_Activity);
        // hfMessage holds an image path and a target page separated by a comma. On failure the
        // target part is left empty.
        if (result > 0)
        {

            this.hfMessage.Value = "images/success.gif,CxActivity.aspx";
        }
        else
        {

            this.hfMessage.Value = "images/fail.gif,";
        }
    }
    /// <summary>
    /// 查询优惠券信息并绑定
    /// </summary>
    protected void GetCoupon()
    {
        this.GiftName.DataSource = SSF_CouponManager.GetAllSSF_Coupons();
        // Id becomes the item value, which is what Condition stores for rule 1.
        this.GiftName.DataValueField = "Id";
        this.GiftName.DataTextField = "CouponName";
        this.GiftName.DataBind();
    }
    /// <summary>
    /// 查询礼品信息并绑定
    /// </summary>
    protected void GetGift()
    {
        this.GiftName.DataSource = SSF_GiftManager.GetAllSSF_Gifts();
        // Id becomes the item value, which is what Condition stores for rule 4.
        this.GiftName.DataValueField = "Id";
        this.GiftName.DataTextField = "GiftName";
        this.GiftName.DataBind();
    }
    /// <summary>
    /// 添加页值改变
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ddlGC_SelectedIndexChanged(object sender, EventArgs e)
    {
        // "1" binds coupons and any other value binds gifts, which matches the mapping
        // imgUpdate_Click uses for rules 1 and 4.
        if (ddlGC.SelectedValue == "1")
        {
            GetCoupon();
        }
        else
        {
            GetGift();
        }
    }
}
