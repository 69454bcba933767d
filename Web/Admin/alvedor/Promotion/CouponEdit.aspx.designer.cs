using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Admin_alvedor_Promotion_CouponEdit
{
    protected HtmlHead Head1;
    protected TextBox CouponName;
    protected Image CouPic;
    protected HiddenField hidBGPic;
    protected TextBox SearchTimeP;
    protected TextBox SearchTimeN;
    protected TextBox LowestMoney;
    protected RadioButton rbtnM;
    protected RadioButton rbtnZ;
    protected TextBox ReplaceMoney;
    protected TextBox zk;
    protected TextBox CouponCount;
    protected RadioButton rbtnY;
    protected RadioButton rbtnN;
    protected RadioButtonList IsOut;
    protected CheckBoxList cbxDj;
    protected TextBox tbxMemList;
    protected Repeater rptCouponList;
    protected ImageButton imgUpdate;
    protected HiddenField hfMessage;
    protected HtmlForm form1;
}
