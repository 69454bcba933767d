/*
 * Lists payment types by handing rptList and a loader to ListPage.Bind.
 */
using System;
using System.Web.UI.WebControls;
using DALTELIX.BLL;
using DALTELIX.PageClass;

/// <summary>支付方式列表</summary>
public class Admin_alvedor_Order_PayList : PayTypePublic
{
    protected Repeater rptList;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The loader ignores its argument and returns every payment type.
        ListPage.Bind(this, "支付配送", "PayList", rptList, p => SSF_PayTypeManager.GetAllSSF_PayTypes());
    }
}
