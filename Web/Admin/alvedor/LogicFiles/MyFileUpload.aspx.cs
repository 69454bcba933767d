/*
 * Handles an image upload posted from a page that is loaded inside a frame. On the first request,
 * the page keeps two query values in hidden fields. When the button posts back, the first posted
 * file goes to UpImgF.UpOneImg with a target folder chosen by the "type" request value, and the
 * results are stored in two more hidden fields. The handler then emits a script that calls CheckUF
 * on the parent window, passing those results, the two stored values and three more request
 * values. beforeUses repeats the same flow with a slightly different set of types.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;

/// <summary>
/// Implementing IRequiresSessionState gives the page read and write access to session state while
/// it runs.
/// </summary>
public class Aadmin_LogicFiles_MyFileUpload : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected Button btnOK;
    protected HiddenField hidBigPic;
    protected HiddenField hidSmallPic;
    /// <summary>
    /// hidFrom and hidArived carry frmObj and ardObj into the postback, because the query values
    /// are read only when IsPostBack is false.
    /// </summary>
    protected HiddenField hidFrom;
    protected HiddenField hidArived;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // frmObj and ardObj must be present on the first load, since calling ToString on a missing
        // request value throws before the page renders.
        if (!IsPostBack)
        {
            this.hidFrom.Value = Request["frmObj"].ToString();
            this.hidArived.Value = Request["ardObj"].ToString();
        }
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        try
        {
            // Only the first file in the post is used. With no file, the indexer throws, the catch
            // rethrows the exception, and no script is emitted.
            HttpPostedFile uf = Request.Files[0];

            // The type value selects the folder. A value matching no case leaves both result
            // fields holding whatever they posted back with, and the script below still runs.
            switch (Request["type"].ToString())
            {
                case "BigPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/BigPic/", "0"); break;//不切小图
                case "SmallPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/SmallPic/", "0"); break;//不切小图
                case "OtherPic":
                    // Settings record 1 supplies the BWidth and BHeight passed to the six-argument
                    // overload, which takes both the OtherPic and NormalPic folders. That result
                    // goes to hidSmallPic, while the plain upload result goes to hidBigPic.
                    DALTELIX.Models.SSF_Set infooff = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                    this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/OtherPic/", "0");
                    this.hidSmallPic.Value = UpImgF.UpOneImg(uf, "/Files/OtherPic/", "/Files/NormalPic/", "0", infooff.BWidth, infooff.BHeight);
                    break; //按图切图
                case "LogoPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Logo/", "0"); break;//不切小图
                case "GiftPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Gift/", "0"); break;//不切图
                case "GPic":
                    this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Pic/", "0");
                    break;
                case "MemberPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/member/", "0"); break;
                case "LinkPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Links/", "0"); break;
                case "GgPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Gg/", "0"); break;
                case "StandarPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/StandarPic/", "0"); this.hidSmallPic.Value = "123"; break;
            }
        }
        catch (Exception ex)
        {
            throw ex;
        }

        ClientScriptManager cs = Page.ClientScript;
        Type csType = this.GetType();
        // Each value passes through JavaScriptStringEncode so that quotes or backslashes cannot
        // end the single-quoted literals early. CheckUF receives its arguments in the fixed order
        // big, small, arrived, from, BighidId, wt, ht. BighidId, wt and ht must be in the request,
        // or ToString throws.
        cs.RegisterClientScriptBlock(csType, "testalert", "<script type=text/javascript>"
            + "window.parent.CheckUF('" + HttpUtility.JavaScriptStringEncode(this.hidBigPic.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidSmallPic.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidArived.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidFrom.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["BighidId"].ToString()) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["wt"].ToString()) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["ht"].ToString()) + "'"
            + ");</script>");
    }

    /// <summary>
    /// Follows the same steps as btnOK_Click, except that GPic also writes a second, sized upload
    /// into /Files/Pic/ using record 1's BWidth and BHeight, and StandarPic has no case.
    /// </summary>
    public void beforeUses()
    {
        try
        {
            HttpPostedFile uf = Request.Files[0];

            switch (Request["type"].ToString())
            {
                case "BigPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/BigPic/", "0"); break;//不切小图
                case "SmallPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/SmallPic/", "0"); break;//不切小图
                case "LogoPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Logo/", "0"); break;//不切小图
                case "OtherPic":
                    DALTELIX.Models.SSF_Set infooff = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                    this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/OtherPic/", "0");
                    this.hidSmallPic.Value = UpImgF.UpOneImg(uf, "/Files/OtherPic/", "/Files/NormalPic/", "0", infooff.BWidth, infooff.BHeight);
                    break; //按图切图
                case "GiftPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Gift/", "0"); break;//不切图
                case "GPic":
                    DALTELIX.Models.SSF_Set infop = DALTELIX.BLL.SSF_SetManager.GetSSF_SetById(1);
                    this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Pic/", "0");
                    this.hidSmallPic.Value = UpImgF.UpOneImg(uf, "/Files/Pic/", "/Files/Pic/", "0", infop.BWidth, infop.BHeight);
                    break;//按照样图切图
                case "MemberPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/member/", "0"); break;
                case "LinkPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Links/", "0"); break;
                case "GgPic": this.hidBigPic.Value = UpImgF.UpOneImg(uf, "/Files/Gg/", "0"); break;
            }



        }
        catch (Exception ex)
        {
            throw ex;
        }

        ClientScriptManager cs = Page.ClientScript;
        Type csType = this.GetType();
        // Registers with the same type and key as btnOK_Click, so if both run in one request, only
        // the block registered first is written to the page.
        cs.RegisterClientScriptBlock(csType, "testalert", "<script type=text/javascript>"
            + "window.parent.CheckUF('" + HttpUtility.JavaScriptStringEncode(this.hidBigPic.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidSmallPic.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidArived.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(this.hidFrom.Value) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["BighidId"].ToString()) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["wt"].ToString()) + "'"
            + ",'" + HttpUtility.JavaScriptStringEncode(Request["ht"].ToString()) + "'"
            + ");</script>");
    }
}
