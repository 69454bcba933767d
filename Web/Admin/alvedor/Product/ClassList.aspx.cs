/*
 * Builds the admin page that lists product classes as a tree of HTML rows, and deletes classes on
 * request. Page_Load first redirects requests that have no referrer. A request without pageIndex
 * gets a start-up script. A request with pageIndex goes to ManageProClass, which deletes the class
 * whose id arrives in pageCondition. GetAllProClass walks the class hierarchy recursively and
 * appends each row's markup to the shared ProCLassList field, which it returns once its loop ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DALTELIX.BLL;

public class Admin_alvedor_Product_ClassList : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlHead Head1;
    protected System.Web.UI.WebControls.HiddenField HidPSPC;
    protected System.Web.UI.WebControls.HiddenField hidOtherContrl;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// Shared by every recursive call of GetAllProClass and never cleared, so the string returned
    /// holds everything appended so far on this page instance.
    /// </summary>
    private string ProCLassList = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs only on the first GET; postbacks do nothing in Page_Load.
        if (!Page.IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Requests that carry pageIndex are treated as delete calls and get no start-up
            // script.
            if (Request["pageIndex"] == null)
            {

                string str = "0";
                // The id is only passed to the script when an action parameter is also present;
                // otherwise the script receives "0".
                if (Request["id"] != null && Request["action"] != null)
                {
                    str = Request["id"].ToString();

                }
                // The admin message is included only while hidOtherContrl is still empty, and the
                // id is JavaScript-encoded before it is placed inside the quoted argument.
                Page.ClientScript.RegisterClientScriptBlock(this.GetType(), "testalert", "<script type=text/javascript >isMoreConditions('" + HttpUtility.JavaScriptStringEncode(str) + "');isQinUse();reSizeThisDiv('" + (hidOtherContrl.Value == "" ? DALTELIX.BLL.BLLAjaxLogic.GetAdminMessage("分类品牌") : "") + "','ClassList');</script>");
                // Marks the hidden field so a later evaluation of the condition above sees a
                // non-empty value and passes an empty message.
                hidOtherContrl.Value = "p";
            }
            else
            {
                ManageProClass();
            }
        }

    }

    #region  填充方法
    /// <summary>
    /// 分类列表
    /// </summary>
    protected string GetAllProClass(int begl, int ceng)
    {
        DALTELIX.BLL.SSF_ProClassManager _ProClassBll = new DALTELIX.BLL.SSF_ProClassManager();
        List<DALTELIX.Models.SSF_ProClass> _v = new List<DALTELIX.Models.SSF_ProClass>();

        // Fetches the rows for the given begl; each returned row's Id is later passed back in as
        // begl for the recursive call.
        _v = DALTELIX.BLL.SSF_ProClassManager.GetFirSSF_ProClass(begl).ToList();
        // For three rows, i=0 takes the first-row branch, i=1 the middle branch and i=2 the
        // last-row branch; with one row, ceng 1 uses the first-row markup while other levels use
        // the last-row markup.
        for (int i = 0; i < _v.Count; i++)
        {
            ProCLassList += "<div class='evonclass'>";
            ProCLassList += "    <div class='cbody1'></div>";
            ProCLassList += "    <div class='cbody2'>" + _v[i].Id + "</div>";

            ProCLassList += "    <div class='cbody3'>";
            ProCLassList += "         <div class='cb3'></div>";
            // Only the outermost call should pass ceng 1, since every recursive call passes 0.
            if (ceng == 1)
            {
                // In each position the class pair depends on GetBeglExist for the row's Id: true
                // yields a cb3b1 marker, false yields cb3b0.
                if (i == 0)
                {
                    if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                    {
                        ProCLassList += "         <div class='cb3d5'></div>";
                        ProCLassList += "         <div class='cb3b1'></div>";
                    }
                    else
                    {
                        ProCLassList += "         <div class='cb3d3'></div>";
                        ProCLassList += "         <div class='cb3b0'></div>";
                    }

                }
                else if (i == _v.Count - 1)
                {
                    if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                    {
                        ProCLassList += "         <div class='cb3d4'></div>";
                        ProCLassList += "         <div class='cb3b1'></div>";
                    }
                    else
                    {
                        ProCLassList += "         <div class='cb3c1'></div>";
                        ProCLassList += "         <div class='cb3b0'></div>";
                    }

                }
                else
                {
                    if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                    {
                        ProCLassList += "         <div class='cb3a1'></div>";
                        ProCLassList += "         <div class='cb3b1'></div>";
                    }
                    else
                    {
                        ProCLassList += "         <div class='cb3d1'></div>";
                        ProCLassList += "         <div class='cb3b0'></div>";
                    }
                }
            }
            else
            {
                // For nested levels, COutLine's output for this row is prepended before the
                // connector divs.
                ProCLassList += _ProClassBll.COutLine(_v[i].Id.ToString(), 0);
                if (i == 0 || i == (_v.Count - 1))
                {
                    if (i == 0 && i == (_v.Count - 1))
                    {
                        if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                        {
                            ProCLassList += "         <div class='cb3d4'></div>";
                            ProCLassList += "         <div class='cb3b1'></div>";
                        }
                        else
                        {
                            ProCLassList += "         <div class='cb3c1'></div>";
                            ProCLassList += "         <div class='cb3b0'></div>";
                        }
                    }
                    else if (i == 0 && i != (_v.Count - 1))
                    {
                        if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                        {
                            ProCLassList += "         <div class='cb3a1'></div>";
                            ProCLassList += "         <div class='cb3b1'></div>";
                        }
                        else
                        {
                            ProCLassList += "         <div class='cb3d1'></div>";
                            ProCLassList += "         <div class='cb3b0'></div>";
                        }
                    }
                    else if (i != 0 && i == (_v.Count - 1))
                    {
                        if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                        {
                            ProCLassList += "         <div class='cb3d4'></div>";
                            ProCLassList += "         <div class='cb3b1'></div>";
                        }
                        else
                        {
                            ProCLassList += "         <div class='cb3c1'></div>";
                            ProCLassList += "         <div class='cb3b0'></div>";
                        }
                    }
                }
                else
                {
                    if (DALTELIX.BLL.SSF_ProClassManager.GetBeglExist(_v[i].Id.ToString()) == true)
                    {
                        ProCLassList += "         <div class='cb3a1'></div>";
                        ProCLassList += "         <div class='cb3b1'></div>";
                    }
                    else
                    {
                        ProCLassList += "         <div class='cb3d1'></div>";
                        ProCLassList += "         <div class='cb3b0'></div>";
                    }
                }
            }
            // The class name is inserted into the link text as it is stored, and the Id goes into
            // the ClassEdit link with i=2.
            ProCLassList += "         <div class='cb3name'><a href='ClassEdit.aspx?i=2&id=" + _v[i].Id.ToString() + "'>" + _v[i].ClassName + "</a></div>";
            ProCLassList += "         <div class='sc'></div>";
            ProCLassList += "    </div>";
            // Adds an icon linking to ClassAdd.aspx with this row's Id.
            ProCLassList += "    <div class='cbody4'><a href='ClassAdd.aspx?id=" + _v[i].Id.ToString() + "'><img src='../Images/addclass.gif' alt='添加子分类' /></a></div>";
            // Carries the Id in the custom edlt attribute with oprator="PL", so the link has no
            // target of its own beyond void(0).
            ProCLassList += "    <div class='cbody4'><a href=\"javascript:void(0);\"  edlt=\"" + _v[i].Id.ToString() + "\" oprator=\"PL\"><span class='blue'>商品列表</span></a></div>";
            // The delete link returns to this page with action=del and the row's id, which
            // Page_Load passes to the start-up script.
            ProCLassList += "    <div class='cbody5'><a href='ClassEdit.aspx?id=" + _v[i].Id.ToString() + "'><span class='blue'>修改</span></a>||<a href='ClassList.aspx?i=2&action=del&id=" + _v[i].Id.ToString() + "' onclick='check()'><span class='redline'>删除</span></a></div>";
            ProCLassList += "   </div>";
            // Depth-first recursion: each row's descendants are appended directly after it, before
            // its next sibling.
            GetAllProClass(_v[i].Id, 0);
        }
        return ProCLassList;
    }
    #endregion

    public void ManageProClass()
    {
        //获取页面提交过来的值
        int Id = 0;
        // An absent or empty pageCondition leaves Id at 0, so nothing is deleted.
        if (Request["pageCondition"] != null && Request["pageCondition"].ToString() != "")
        {
            // Convert.ToInt32 throws a FormatException for non-numeric input; it is not caught
            // here.
            Id = Convert.ToInt32(Request["pageCondition"]);
        }

        //判断查询条件
        if (Id != 0)
        {
            // The outcome is reported only through an alert script written into the response; both
            // results fall through to normal page rendering.
            bool result = DALTELIX.BLL.SSF_ProClassManager.DeleteSSF_ProClassByList(Id);
            if (result)
            {
                Response.Write("<script language=javascript>alert('删除成功！');</script>");
            }
            else
            {
                Response.Write("<script language=javascript>alert('状态错误，返回重试！');</script>");
            }
        }

    }
}
