/*
 * Stores one sharing-script snippet in the JiaThis field of config row 1, and lets an
 * administrator build it from four list controls and eight radio buttons. On first load, PageInit
 * reads the row and turns the stored string back into control selections by matching it against
 * fixed literals. On the save click, ImageButton6_Click1 turns the selections into one of those
 * same literals, or into an empty string for off, and writes the row back. The two methods share
 * nothing but the database row and the controls, so each literal must stay identical in both
 * places. The outcome of a save is handed to the client through hfMessage.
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

public partial class Aadmin_System_Content_JiaThisControl : System.Web.UI.Page
{
    /// <summary>
    /// ASP.NET raises Load before the button's click event, so on a save request this method runs
    /// first. That is why the control reload below must be skipped on postback: otherwise the click
    /// handler would read the values just reloaded from the database instead of the selections the
    /// browser posted.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // IsPostBack is false only for the first request to the page, so the referrer test and the
        // reload run once per visit. The save button's postback skips both.
        if (!IsPostBack)
        {
            // A request without a Referer header, such as an address typed straight into the
            // browser, never gets the form.
            if (Request.UrlReferrer == null)
            {
                // Response.Redirect with only a URL ends the response, so PageInit is not reached
                // on this path and no database read happens.
                Response.Redirect("../default.aspx");
            }

            // Fills the controls from the stored snippet. If this also ran on postback, it would
            // overwrite the administrator's new choices before ImageButton6_Click1 reads them.
            PageInit();
        }
    }

    /// <summary>
    /// 页面首次加载
    /// </summary>
    protected void PageInit()
    {
        //取JiaThis数据
        SSF_Config ssfconfigmodel = SSF_ConfigManager.GetSSF_ConfigById(1);

        // Row 1 holds the snippet. Save writes the same row, so both must keep using id 1. The
        // snippet is matched by exact, case-sensitive string equality against the same 64 literals
        // that ImageButton6_Click1 writes: 2 paths (code, code_mini) × 2 (with or without move=0)
        // × 2 sides × 8 images. Any character changed in one literal must be changed in its twin
        // in the save handler too, including the bare "&" after uid, the "&amp;" separators and
        // the unquoted attributes. Otherwise the stored value no longer matches and the page falls
        // through to the final else. Control mapping used by every branch: status "0" means on and
        // "1" means off. styles "1" selects /code/ and "0" selects /code_mini/. RadioButtonList1
        // "1" means "&move=0" is present and "0" means it is absent. weizhi "0" means "type=left"
        // with an l*.gif image, and "1" means no type parameter with an r*.gif image.
        if (ssfconfigmodel.JiaThis == "")
        {
            // An empty snippet is what the save handler writes when status is off, so this branch
            // restores only the off state. The other lists and the radio buttons are not touched:
            // the style, move and side chosen before switching off are not held anywhere and
            // cannot be recovered. A null value equals neither "" nor any literal below, so it
            // goes to the final else.
            status.SelectedValue = "1";
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l1.gif charset=utf-8></script>")
        {
            // Group /code/, with move=0, left side. All four list values come from the group, and
            // only the radio button changes from branch to branch. The literals are all distinct,
            // so at most one branch can match, and their order does not change the result.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            // Image to radio mapping used by every group: l1 to l6 (or r1 to r6) check rbModle1 to
            // rbModle6, the digitless l.gif or r.gif checks rbModle0, and l8 or r8 checks
            // rbModle8. No literal uses an image numbered 7.
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l.gif charset=utf-8></script>")
        {
            // The image name here has no digit, "btn=l.gif", and it pairs with rbModle0 rather
            // than with a numbered button. Keep that pairing in step with the rbModle0 case of the
            // save handler.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l8.gif charset=utf-8></script>")
        {
            // Last left literal of this group. The save handler writes l8 from its final else, so
            // this branch is also what a save with none of rbModle0 to rbModle6 checked comes back
            // as.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r1.gif charset=utf-8></script>")
        {
            // Group /code/, with move=0, right side. Compared with the left literals,
            // "type=left&amp;" is gone, so move=0 follows the bare "&" after uid directly:
            // "uid=YOUR_JIATHIS_UID&move=0&amp;btn=r1.gif". Only weizhi differs from the previous
            // group.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            // The same radio buttons serve both sides. The side is told by weizhi alone, so r1
            // checks rbModle1 just as l1 does.
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r.gif charset=utf-8></script>")
        {
            // As on the left side, the digitless image r.gif maps to rbModle0.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            // A stored r8 comes from a right-side save with rbModle8 checked or with no radio
            // button checked, and either way it reloads with rbModle8 checked.
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l1.gif charset=utf-8></script>")
        {
            // Group /code/, no move parameter, left. These strings differ from the first group
            // only by the missing "&amp;move=0".
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            // RadioButtonList1 is "0" in this group and the next, the two /code/ groups whose
            // literals have no move parameter.
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r1.gif charset=utf-8></script>")
        {
            // Group /code/, no move, right side. These are the shortest /code/ literals,
            // "uid=YOUR_JIATHIS_UID&btn=r1.gif", with only the bare "&" between uid and btn.
            // Against the first group, both RadioButtonList1 and weizhi are flipped here, while
            // status and styles stay the same.
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "1";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l1.gif charset=utf-8></script>")
        {
            // Group /code_mini/, move=0, left side. The remaining 32 literals repeat the four
            // /code/ groups in the same order, with "/code/" replaced by "/code_mini/", and styles
            // is set to "0" instead of "1".
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            // Worked example: a save with styles "0", RadioButtonList1 "1", weizhi "0" and
            // rbModle0 checked writes this l.gif literal. This branch restores exactly those four
            // values and rbModle0.
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "0";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r1.gif charset=utf-8></script>")
        {
            // Group /code_mini/, move=0, right side. A stored
            // ".../code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r5.gif..." matches
            // four branches below this one and gives status "0", styles "0", RadioButtonList1 "1",
            // weizhi "1" and rbModle5.
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "1";
            weizhi.SelectedValue = "1";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l1.gif charset=utf-8></script>")
        {
            // Group /code_mini/, no move, left side. Its l8 literal yields the same selections
            // that the final else shows, so this stored value and an unrecognised one look
            // identical on screen.
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l8.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            rbModle8.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r1.gif charset=utf-8></script>")
        {
            // Group /code_mini/, no move, right side: the last group of eight.
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle1.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r2.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle2.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r3.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle3.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r4.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle4.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r5.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle5.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r6.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle6.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r.gif charset=utf-8></script>")
        {
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle0.Checked = true;
        }
        else if (ssfconfigmodel.JiaThis == "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r8.gif charset=utf-8></script>")
        {
            // Last literal checked. Anything still unmatched falls to the else below. That
            // includes a null, a snippet with another uid, one with quoted attributes, or one with
            // "&" where "&amp;" is expected.
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "1";
            rbModle8.Checked = true;
        }
        else
        {
            // Unrecognised snippet: the controls show on, /code_mini/, no move, left side. Nothing
            // is written here. But if the administrator saves without changing anything, the
            // handler builds the /code_mini/ l8 literal from these selections, and that literal
            // replaces the unrecognised value in the row.
            status.SelectedValue = "0";
            styles.SelectedValue = "0";
            RadioButtonList1.SelectedValue = "0";
            weizhi.SelectedValue = "0";
            // No method here clears the other radio buttons, so any button already checked when
            // PageInit runs stays checked. In the save handler, the first checked button in the
            // order rbModle1 to rbModle6, then rbModle0, decides the image.
            rbModle8.Checked = true;
        }
    }

    /// <summary>
    /// 保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void ImageButton6_Click1(object sender, ImageClickEventArgs e)
    {
        // Reloads row 1 on every save, because the page keeps no copy of the row between requests.
        // Only JiaThis and KdKey are changed below. The other fields go back to ModifySSF_Config
        // as they were loaded.
        SSF_Config ssfconfigmodel = SSF_ConfigManager.GetSSF_ConfigById(1);

        // status "0" builds a snippet. Any other value, "1" included, takes the else at the end
        // and stores an empty string.
        if (status.SelectedValue == "0")
        {
            // styles "1" picks the /code/ literals. Any other value goes to the /code_mini/ branch
            // further down, so /code/ is chosen only by an exact "1".
            if (styles.SelectedValue == "1")
            {
                // RadioButtonList1 "1" inserts "&amp;move=0" before btn. Any other value leaves
                // move out.
                if (RadioButtonList1.SelectedValue == "1")
                {
                    // weizhi "0" gives "type=left" and an l*.gif image. Any other value gives the
                    // right-side form with no type parameter and an r*.gif image. Worked example:
                    // styles "0", RadioButtonList1 "1", weizhi "1" and rbModle3 checked store
                    // ".../code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r3.gif...".
                    if (weizhi.SelectedValue == "0")
                    {
                        // The radio buttons are tested in the order rbModle1 to rbModle6, then
                        // rbModle0, and the first one found checked decides the image. rbModle8 is
                        // never tested itself: it, or no button checked at all, reaches the final
                        // else and gets image 8. The same order is used in all eight blocks below.
                        if (rbModle1.Checked == true)
                        {
                            // Example: styles "1", RadioButtonList1 "1", weizhi "0" and rbModle1
                            // checked give the first literal that PageInit tests after its empty
                            // check.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            // rbModle0 writes the digitless image name l.gif, matching the
                            // rbModle0 case in PageInit.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l.gif charset=utf-8></script>";
                        }
                        else
                        {
                            // Reached when none of rbModle1 to rbModle6 or rbModle0 is checked.
                            // Worked example: with only rbModle8 checked, the value holds
                            // "btn=l8.gif" and PageInit later checks rbModle8 for it. The same
                            // literal comes out when no radio button is checked, so the reload
                            // then shows rbModle8 selected.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l8.gif charset=utf-8></script>";
                        }
                    }
                    else
                    {
                        // Right side of /code/ with move: no type parameter, and "move=0" follows
                        // the bare "&" after uid.
                        if (rbModle1.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            // Right-side counterpart of the rbModle0 case: r.gif, with no digit.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r.gif charset=utf-8></script>";
                        }
                        else
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r8.gif charset=utf-8></script>";
                        }
                    }
                }
                else
                {
                    // RadioButtonList1 is anything other than "1": the same two sides as above,
                    // built without "&amp;move=0".
                    if (weizhi.SelectedValue == "0")
                    {
                        if (rbModle1.Checked == true)
                        {
                            // Example: styles "1", RadioButtonList1 "0", weizhi "0" and rbModle1
                            // checked store
                            // ".../code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l1.gif...".
                            // PageInit matches this in the first branch of its no-move /code/
                            // group.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l.gif charset=utf-8></script>";
                        }
                        else
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l8.gif charset=utf-8></script>";
                        }
                    }
                    else
                    {
                        // Right side without move: uid is followed directly by "&btn=", the
                        // shortest form of the snippet.
                        if (rbModle1.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r.gif charset=utf-8></script>";
                        }
                        else
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r8.gif charset=utf-8></script>";
                        }
                    }
                }
            }
            else
            {
                // /code_mini/ branch, taken whenever styles is anything other than "1". Its four
                // blocks mirror the /code/ blocks above one for one, with only the path segment
                // changed, and PageInit checks them in the same order.
                if (RadioButtonList1.SelectedValue == "1")
                {
                    if (weizhi.SelectedValue == "0")
                    {
                        if (rbModle1.Checked == true)
                        {
                            // Example: styles "0", RadioButtonList1 "1", weizhi "0" and rbModle4
                            // checked store
                            // ".../code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l4.gif...".
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l.gif charset=utf-8></script>";
                        }
                        else
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;move=0&amp;btn=l8.gif charset=utf-8></script>";
                        }
                    }
                    else
                    {
                        // Right side with move. This is the form of the worked example given above
                        // the /code/ branch.
                        if (rbModle1.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r.gif charset=utf-8></script>";
                        }
                        else
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&move=0&amp;btn=r8.gif charset=utf-8></script>";
                        }
                    }
                }
                else
                {
                    // /code_mini/ without move. Together with the move block above, this gives 2 ×
                    // 2 × 8 = 32 /code_mini/ literals, matching the 32 that PageInit checks.
                    if (weizhi.SelectedValue == "0")
                    {
                        if (rbModle1.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l.gif charset=utf-8></script>";
                        }
                        else
                        {
                            // This is the literal behind the selections shown by the final else in
                            // PageInit. So saving an unrecognised snippet without touching the
                            // controls writes exactly this value.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&type=left&amp;btn=l8.gif charset=utf-8></script>";
                        }
                    }
                    else
                    {
                        // Right side of /code_mini/ without move.
                        if (rbModle1.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r1.gif charset=utf-8></script>";
                        }
                        else if (rbModle2.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r2.gif charset=utf-8></script>";
                        }
                        else if (rbModle3.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r3.gif charset=utf-8></script>";
                        }
                        else if (rbModle4.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r4.gif charset=utf-8></script>";
                        }
                        else if (rbModle5.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r5.gif charset=utf-8></script>";
                        }
                        else if (rbModle6.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r6.gif charset=utf-8></script>";
                        }
                        else if (rbModle0.Checked == true)
                        {
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r.gif charset=utf-8></script>";
                        }
                        else
                        {
                            // Last of the 64 literals. An unchanged save after the final else in
                            // PageInit never reaches it, because that else selects the left side.
                            ssfconfigmodel.JiaThis = "<script type=text/javascript src=http://v3.jiathis.com/code_mini/jiathis_r.js?uid=YOUR_JIATHIS_UID&btn=r8.gif charset=utf-8></script>";
                        }
                    }
                }
            }
        }
        else
        {
            // Off: the empty string reloads with only status set to "1". The style, move, side and
            // image choices are kept nowhere else.
            ssfconfigmodel.JiaThis = "";
        }
        // KdKey is set to "0" on every save, whether the snippet was built or cleared.
        ssfconfigmodel.KdKey = "0";
        //修改JiaThis
        int rtn = SSF_ConfigManager.ModifySSF_Config(ssfconfigmodel);
        // Any return value above zero counts as success, and zero or a negative value is reported
        // as failure.
        if (rtn > 0)
        {
            // hfMessage carries two comma-separated parts, an image path and a page name. On
            // success, the page part names this same page.
            hfMessage.Value = "images/success.gif,JiaThisControl.aspx";
        }
        else
        {
            // On failure the part after the comma is empty, so only the fail image is given.
            hfMessage.Value = "images/fail.gif,";
        }

    }
}
