/*
 * Admin page that loads and saves site-wide settings kept in two records, SSF_Config id 1 and
 * SSF_Set id 1. On a first request that has a referrer, GetConfig copies the stored fields into
 * the form, turning 0/1 flags into checkbox, radio and panel-visibility states. ImageButton1_Click
 * reads the controls back, replaces numeric text that fails IsNumber with fixed defaults, and
 * writes the config record. It then writes the set record only if a second config write reports
 * rows changed. The visibility of the kk/gg and tingye/ss/aa panels acts as shared page state: the
 * toggle handlers change it, and the save handler reads it to decide IsHtml and IsClose.
 */
using System;
using System.Web;
using System.Web.UI;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Web.SessionState;

public partial class Admin_alvedor_System_ManageSet : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.Page.IsPostBack)
        {
            // With no referrer the page redirects to default.aspx; Response.Redirect(string) ends
            // the response, so GetConfig is not reached.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            // Runs only on the first load, so a postback does not overwrite the values the user
            // has just posted.
            GetConfig();
        }
    }

    /// <summary>
    /// 判断是否是数字
    /// </summary>
    /// <param name="checkNumber"></param>
    /// <returns></returns>
    public bool IsNumber(string checkNumber)
    {
        // Only characters are checked, not size, so a long digit string still returns true even
        // when it is too large for the Convert.ToInt32 calls that follow.
        bool IsNumber = true;
        if (string.IsNullOrEmpty(checkNumber))
        {
            IsNumber = false;
        }
        else
        {
            // Accepts an optional leading minus sign followed by the digits 0-9. Null or empty
            // input gives false.
            char[] numberArray = checkNumber.ToCharArray();
            // Index 0 is checked here and the loop starts at 1. For example, "-12" passes and "-"
            // fails because its length is 1. "a1" fails and "+3" fails.
            if ((numberArray[0] < '0' || numberArray[0] > '9') && (numberArray[0] != '-' || numberArray.Length == 1))
            {
                IsNumber = false;
            }
            for (int i = 1; i < numberArray.Length; i++)
            {
                if (numberArray[i] < '0' || numberArray[i] > '9')
                {
                    IsNumber = false;
                    break;
                }
            }
        }
        return IsNumber;
    }

    /// <summary>
    /// 保存设置
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
        // kk is visible when static pages are on, set either by GetConfig or by
        // kai1_Click/guan1_Click earlier in the same session of postbacks.
        SSF_Config sc = SSF_ConfigManager.GetSSF_ConfigById(1);
        if (kk.Visible == true)
        {
            sc.IsHtml = 1;
        }
        else
        {
            sc.IsHtml = 0;
        }
        // CloseContent is taken from the editor whether or not the site is closed; the assignment
        // inside the tingye branch writes the same value again.
        sc.CloseContent = content1.Value;
        if (shui.Checked == true)
        {
            sc.Sy = 1;
        }
        else
        {
            sc.Sy = 0;
        }

        if (tingye.Visible == true)
        {
            sc.IsClose = 1;
            sc.CloseContent = content1.Value;
        }
        else
        {
            sc.IsClose = 0;
        }
        // Model changes only when a default model type exists; otherwise the stored value is kept.
        SSF_ModelType smtype = SSF_ModelTypeManager.GetSSF_ModelTypeByMr();
        if (smtype != null)
        {
            sc.Model = smtype.Id;
        }
        sc.NewMemJF = 0;
        sc.NewMemJFCount = 0;
        // test "0" means text watermark and any other value means picture. The fields of the
        // unused mode are cleared, and SyPic "0" marks no picture, which GetConfig shows as an
        // empty hidden value.
        if (shui.Checked == true)
        {
            sc.SyMo = Convert.ToInt32(test.SelectedValue);
            sc.SyAddress = Convert.ToInt32(SyAddress.SelectedValue);
            if (test.SelectedValue == "0")
            {
                sc.SyWz = SyWz.Text;
                sc.SyWzFamily = SyWzFamily.SelectedValue;
                sc.SyWzColor = SyWzColor.SelectedValue;
                sc.SyWzSize = Convert.ToInt32(SyWzSize.SelectedValue);
                sc.SyPic = "0";
            }
            else
            {
                sc.SyPic = hidBGPic.Value;
                sc.SyWz = "";
                sc.SyWzFamily = "";
                sc.SyWzColor = "";
                sc.SyWzSize = 0;
            }
        }
        else
        {
            sc.SyMo = 0;
            sc.SyPic = "0";
            sc.SyWz = "";
            sc.SyWzFamily = "";
            sc.SyWzColor = "";
            sc.SyWzSize = 0;
        }
        sc.Pic = 0;
        // First write of the config record. It is written again after KdKey is cleared, and that
        // second result decides success.
        SSF_ConfigManager.ModifySSF_Config(sc);
        SSF_Set ss = SSF_SetManager.GetSSF_SetById(1);
        // Invalid or empty text stores -1. "abc" gives -1, while "-5" passes IsNumber and gives
        // -5.
        if ("" == PStocks.Text || !IsNumber(PStocks.Text))
        {
            ss.PStocks = -1;
        }
        else
        {
            ss.PStocks = Convert.ToInt64(PStocks.Text);
        }
        ss.DefaultStock = -1;
        // Unlike PStocks, invalid text here gives 0, not -1.
        if ("" == PMinStocks.Text || !IsNumber(PMinStocks.Text))
        {
            ss.PMinStocks = 0;
        }
        else
        {
            ss.PMinStocks = Convert.ToInt32(PMinStocks.Text);
        }
        // Empty text or text that does not parse as a decimal gives 0.
        if ("" != PProKg.Text)
        {
            decimal kg;
            ss.PProKg = decimal.TryParse(PProKg.Text, out kg) ? kg : 0m;
        }
        else
        {
            ss.PProKg = 0m;
        }
        /* ************产品************ */
        ss.PSellNum = 0;
        ss.PSeeNum = 0;
        // duibi "0" stores Contrast 1; GetConfig applies the reverse mapping when it fills the
        // form.
        if (duibi.SelectedValue == "0")
        {
            ss.Contrast = 1;
        }
        else
        {
            ss.Contrast = 0;
        }
        ss.PToNew = 0;
        ss.PToGood = 0;
        ss.PToHotX = 0;
        ss.PToHotP = 0;
        // If neither PJFType1 nor rbtnRePrice is checked, PJFType and PJFNum keep their stored
        // values.
        if (PJFType1.Checked == true)
        {
            ss.PJFType = 1;
            if ("" != PJFNum1.Text && IsNumber(PJFNum1.Text))
            {
                ss.PJFNum = Convert.ToInt32(PJFNum1.Text);
            }
            else
            {
                ss.PJFNum = 0;
            }
        }
        else if (rbtnRePrice.Checked)
        {
            ss.PJFType = 2;
            if ("" != PJFNum2.Text && IsNumber(PJFNum2.Text))
            {
                ss.PJFNum = Convert.ToInt32(PJFNum2.Text);
            }
            else
            {
                ss.PJFNum = 0;
            }
        }


        #region 缩略图和大图
        //缩略图尺寸宽
        if (SWidth.Text != "" && IsNumber(SWidth.Text))
        {
            // For example, "120" gives 120, while "12px" fails IsNumber and gives 0. The other
            // three image sizes follow the same rule.
            ss.SWidth = Convert.ToInt32(SWidth.Text);
        }
        else
        {
            ss.SWidth = 0;
        }
        //缩略图尺寸高
        if (SHeight.Text != "" && IsNumber(SHeight.Text))
        {
            ss.SHeight = Convert.ToInt32(SHeight.Text);
        }
        else
        {
            ss.SHeight = 0;
        }
        //大图尺寸宽
        if (BWidth.Text != "" && IsNumber(BWidth.Text))
        {
            ss.BWidth = Convert.ToInt32(BWidth.Text);
        }
        else
        {
            ss.BWidth = 0;
        }
        //大图尺寸高
        if (BHeight.Text != "" && IsNumber(BHeight.Text))
        {
            ss.BHeight = Convert.ToInt32(BHeight.Text);
        }
        else
        {
            ss.BHeight = 0;
        }
        #endregion
        #region 注册积分
        if (rdoUses.Checked == true)
        {
            ss.IsRegStocks = 1;
            // Unlike the image sizes, invalid text leaves the stored RegStocks unchanged instead
            // of resetting it.
            if (IsNumber(RegStocks.Text))
            {
                ss.RegStocks = Convert.ToInt32(RegStocks.Text);
            }
        }
        else
        {
            ss.IsRegStocks = 0;
        }
        #endregion
        #region 登录积分
        if (this.denglu.Checked == true)
        {
            ss.IsLogStocks = 1;
            // Invalid text leaves the stored LogStocks unchanged.
            if (IsNumber(this.dljf.Text))
            {
                ss.LogStocks = Convert.ToInt32(this.dljf.Text);
            }
        }
        else
        {
            ss.IsLogStocks = 0;
        }
        #endregion
        ss.IsOrderStocks = 0;//下订单积分
        #region 游客是否可以购买
        if (IsUserBuy.Checked == true)
        {
            ss.IsUserBuy = 1;
        }
        else
        {
            ss.IsUserBuy = 0;
        }
        #endregion
        ss.InvoiceImpost = 0.00m;//发票税率
        #region "需要EMAIL确定才可以登录"
        if (this.cbIsopen.Checked == true)
        {
            // Email confirmation needs registration setting 4 to be both required (IsBT) and shown
            // (IsShow). On failure the handler alerts and returns after the config record has
            // already been saved, so only the set record is left unsaved.
            SSF_RegSet srset = SSF_RegSetManager.GetSSF_RegSetById(4);
            if (srset.IsBT != 1 || srset.IsShow != 1)
            {
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), "", "<script>alert('开启此功能需要将注册设置中的Email必填和显示属性打开！')</script>");
                return;
            }
            ss.IsUseEmail = 1;
        }
        else
        {
            ss.IsUseEmail = 0;
        }
        #endregion
        ss.IsTrustLogon = 0;//三方网站登录
        ss.IsInvoice = 0;//订单发货发票
        // rdb and rdnsee values are parsed as integers. DrType stores the item text, while
        // GetConfig restores it through SelectedValue.
        ss.IsTrueSN = Convert.ToInt32(this.rdb.SelectedItem.Value);//库存0是否允许下单
        ss.IsWightType = this.DrType.SelectedItem.Text;//重量单位
        ss.IsTrueSl = Convert.ToInt32(this.rdnsee.SelectedItem.Value);//显示库存数量，显示为“库存充足”“库存紧张”“无库存”三个状态
        sc.KdKey = "";
        // The set record is saved only when this config update reports a positive count. Visible
        // kk also calls SSF_UrlRewrite.startStatic first.
        if (SSF_ConfigManager.ModifySSF_Config(sc) > 0)
        {
            if (kk.Visible == true)
            {
                SSF_UrlRewrite.startStatic();
            }
            SSF_SetManager.ModifySSF_Set(ss);
            // hfMessage holds an image path and a page, separated by a comma; the failure form
            // leaves the page part empty.
            this.hfMessage.Value = "images/success.gif,ManageSet.aspx";
        }
        else
        {
            this.hfMessage.Value = "images/fail.gif,";
        }
    }

    protected void GetConfig()
    {
        // Loads the same two records that ImageButton1_Click writes and fills the controls with
        // the reverse mappings.
        SSF_Config cf = SSF_ConfigManager.GetSSF_ConfigById(1);
        SSF_Set ss = SSF_SetManager.GetSSF_SetById(1);
        this.PStocks.Text = ss.PStocks.ToString();
        this.PMinStocks.Text = ss.PMinStocks.ToString();
        this.PProKg.Text = ss.PProKg.ToString();
        content1.Value = cf.CloseContent.ToString();
        this.rdb.SelectedValue = ss.IsTrueSN.ToString();
        this.rdnsee.SelectedValue = ss.IsTrueSl.ToString();

        // SyMo 0 fills the text-watermark fields; any other value selects picture mode and shows
        // SyPic "0" as an empty value.
        if (cf.SyMo == 0)
        {
            test.SelectedValue = "0";
            SyAddress.SelectedValue = cf.SyAddress.ToString();
            SyWz.Text = cf.SyWz;
            SyWzColor.Text = cf.SyWzColor;
            SyWzFamily.Text = cf.SyWzFamily;
            SyWzSize.Text = cf.SyWzSize.ToString();
        }
        else
        {
            test.SelectedValue = "1";
            SyAddress.SelectedValue = cf.SyAddress.ToString();
            hidBGPic.Value = (cf.SyPic == "0" ? "" : cf.SyPic);
        }
        // When Sy is not 1, the ying radio is checked instead of shui.
        if (cf.Sy == 1)
        {
            shui.Checked = true;
        }
        else
        {
            ying.Checked = true;
        }
        if (ss.Contrast == 1)
        {
            duibi.SelectedValue = "0";
        }
        else
        {
            duibi.SelectedValue = "1";
        }
        //缩略图尺寸宽
        this.SWidth.Text = ss.SWidth.ToString();
        //缩略图尺寸高
        this.SHeight.Text = ss.SHeight.ToString();
        //大图尺寸宽
        this.BWidth.Text = ss.BWidth.ToString();
        //大图尺寸高
        this.BHeight.Text = ss.BHeight.ToString();
        // Any PJFType other than 1, including 0, selects rbtnRePrice.
        if (ss.PJFType == 1)
        {
            this.PJFType1.Checked = true;
            this.PJFNum1.Text = ss.PJFNum.ToString();
        }
        else
        {
            this.rbtnRePrice.Checked = true;
            this.PJFNum2.Text = ss.PJFNum.ToString();
        }
        #region 注册积分
        if (ss.IsRegStocks == 1)
        {
            rdoUses.Checked = true;
            this.RegStocks.Text = ss.RegStocks.ToString();
        }
        else
        {
            rdoUses.Checked = false;
            rdoUnUses.Checked = true;
        }
        #endregion
        #region 登录积分
        if (ss.IsLogStocks == 1)
        {
            this.denglu.Checked = true;
            this.dljf.Text = ss.LogStocks.ToString();
        }
        else
        {
            this.denglu.Checked = false;
            denglu11.Checked = true;
        }
        #endregion
        #region 游客是否可以购买
        if (ss.IsUserBuy == 1)
        {
            this.IsUserBuy.Checked = true;
        }
        else
        {
            this.IsUserBuy.Checked = false;
        }
        #endregion

        #region 需要EMAIL确认
        if (ss.IsUseEmail == 1)
        {
            this.cbIsopen.Checked = true;
        }
        else
        {
            this.cbIsopen.Checked = false;
        }
        #endregion
        // These panel states are what the save handler later reads through tingye.Visible to set
        // IsClose.
        if (cf.IsClose == 1)
        {
            this.ss.Visible = false;
            aa.Visible = true;
            tingye.Visible = true;
        }
        else
        {
            this.ss.Visible = true;
            aa.Visible = false;
            tingye.Visible = false;
        }
        // kk visible means static pages are on, and the save handler maps it back to IsHtml 1.
        if (cf.IsHtml == 1)
        {
            kk.Visible = true;
            gg.Visible = false;
        }
        else
        {
            kk.Visible = false;
            gg.Visible = true;
        }
        this.DrType.SelectedValue = ss.IsWightType;
    }
    /// <summary>
    /// 铺页选择是
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void close_Click(object sender, EventArgs e)
    {
        // Only changes visibility; IsClose is stored when ImageButton1_Click later reads
        // tingye.Visible.
        tingye.Visible = true;
        ss.Visible = false;
        aa.Visible = true;
    }
    /// <summary>
    ///铺页选择否
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void opena_Click(object sender, EventArgs e)
    {
        // Reopens the site in the form only; nothing is stored until the save handler runs.
        tingye.Visible = false;
        ss.Visible = true;
        aa.Visible = false;
    }
    protected void kai1_Click(object sender, EventArgs e)
    {
        // Calls SSF_UrlRewrite.staticDelMethod at once, before any save, then hides kk so the next
        // save stores IsHtml 0.
        SSF_UrlRewrite.staticDelMethod();
        kk.Visible = false;
        gg.Visible = true;
    }

    protected void guan1_Click(object sender, EventArgs e)
    {
        // Only shows kk; startStatic runs later, during a successful save.
        kk.Visible = true;
        gg.Visible = false;
    }
}
