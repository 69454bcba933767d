/*
 * Lists the consultations filed against one product, three per page, shows numbered page links,
 * and lets a visitor post a new consultation. Page_Load takes proId from the request, and on first
 * load checks a site-closed flag before calling pageIndexBind and CounseBind with the same product
 * and page index. When proId is absent, both bind methods use product 354. Each bind method
 * fetches the product's consultation list itself and clamps the page index.
 * Repeater2_ItemDataBound turns each page label into a link, and LinkButton1_Click checks the
 * content and the check code before saving a consultation.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.CreateTemplate;
using DALTELIX.Models;
public class Pattern_1_Product_fbzx : System.Web.UI.Page
{
    protected ScriptManager ScriptManager1;
    protected Repeater Repeater1;
    protected HyperLink HyperLink3;
    protected Repeater Repeater2;
    protected HyperLink HyperLink2;
    protected TextBox zxcon;
    protected TextBox Code;
    protected ImageButton CodeImg;
    protected LinkButton LinkButton1;
    protected HtmlForm form1;
    /// <summary>
    /// Set by CounseBind to the number of consultation pages; it stays 1 until then.
    /// </summary>
    public int totalPage = 1;
    /// <summary>
    /// Read on every request, postbacks included, so the click handler and the page links see it;
    /// it stays "0" when proId is absent, even though the bind methods then use "354".
    /// </summary>
    string proid = "0";
    int proCounsePageIndex = 0;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Request["proId"] != null)
        {
            proid = Request["proId"].ToString();
        }
        if (!IsPostBack)
        {
            //开启配置信息
            DALTELIX.Models.SSF_Config Config = new DALTELIX.Models.SSF_Config();
            //读取配置信息
            Config = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);
            // Response.Redirect ends the response by default, so a closed site never reaches the
            // binding below.
            if (Config.IsClose == 1)
            {
                Response.Redirect("/Close.aspx");
            }
            if (Request["proCounsePageIndex"] != null)
            {
                // int.Parse throws if the query value is not a number.
                proCounsePageIndex = int.Parse(Request["proCounsePageIndex"]);
            }
            if (Request["proId"] != null)
            {
                proid = Request["proId"].ToString();
                this.pageIndexBind(proid, proCounsePageIndex, 3);
                CounseBind(proid, proCounsePageIndex, 3);
            }
            else
            {
                this.pageIndexBind("354", 0, 3);
                CounseBind("354", 0, 3);
            }
        }
    }
    /// <summary>
    /// 商品频道__空气能热水器_咨询
    /// </summary>
    /// <param name="proid"></param>
    /// <param name="proCounsePageIndex"></param>
    /// <param name="showCnt"></param>
    private void CounseBind(string proid, int proCounsePageIndex, int showCnt)
    {
        List<SSF_Consultation> list = new List<SSF_Consultation>();
        //根据产品编号查询
        List<SSF_Consultation> list2 = SSF_ConsultationManager.GetSSF_ConsultationByProNumber(SSF_ProductManager.GetSSF_ProductById(int.Parse(proid)).Number) as List<SSF_Consultation>;

        // The page index is clamped below, only when there is at least one page. With 3 pages, a
        // requested index of 5 becomes 2 and -1 becomes 0.
        totalPage = MakePublic.GetTotalPage(list2.Count, showCnt);
        // With no pages the list stays empty, so Repeater1 binds to nothing.
        if (totalPage == 0)
        {
            //不需要处理
        }
        else
        {
            if (proCounsePageIndex < 0)
            {
                proCounsePageIndex = 0;
            }
            else if (proCounsePageIndex >= totalPage - 1)
            {
                if (totalPage != 0)
                {
                    proCounsePageIndex = totalPage - 1;
                }
                else
                {
                    proCounsePageIndex = 0;
                }
            }
            // Takes one page slice. For page index 2 with showCnt 3, it copies items 6, 7 and 8,
            // and stops early when the list runs out.
            for (int i = 0; i < showCnt; i++)
            {
                if (list2.Count <= i + showCnt * proCounsePageIndex)
                {
                    break;
                }
                list.Add(list2[i + showCnt * proCounsePageIndex]);
            }
        }
        Repeater1.DataSource = list;
        Repeater1.DataBind();
    }
    /// <summary>
    /// 产品导航页面“[上一页_下一页_x_x_x_x]”
    /// </summary>
    /// <param name="proid"></param>
    /// <param name="proCounsePageIndex"></param>
    /// <param name="p"></param>
    private void pageIndexBind(string proid, int proCounsePageIndex, int p)
    {
        List<string> list = new List<string>();
        //根据产品编号查询
        List<SSF_Consultation> list2 = SSF_ConsultationManager.GetSSF_ConsultationByProNumber(SSF_ProductManager.GetSSF_ProductById(int.Parse(proid)).Number) as List<SSF_Consultation>;

        // Uses the same clamping as CounseBind, because each method changes only its own copy of
        // the index.
        int Totalpage = MakePublic.GetTotalPage(list2.Count, p);

        if (proCounsePageIndex < 0)
        {
            proCounsePageIndex = 0;
        }
        else if (proCounsePageIndex >= Totalpage - 1)
        {
            if (Totalpage != 0)
            {
                proCounsePageIndex = Totalpage - 1;
            }
            else
            {
                proCounsePageIndex = 0;
            }
        }

        // The next and previous links use the clamped index plus or minus one without a bound
        // check. On page 0 the previous link carries -1, which the next request clamps back to 0.
        HyperLink2.NavigateUrl = "fbzx.aspx?proId=" + proid + "&proCounsePageIndex=" + ((proCounsePageIndex + 1));
        HyperLink3.NavigateUrl = "fbzx.aspx?proId=" + proid + "&proCounsePageIndex=" + ((proCounsePageIndex - 1));
        for (int i = 0; i < Totalpage; i++)
        {
            if (proCounsePageIndex != i)
            {
                list.Add((i + 1).ToString());
            }
            else
            {
                // Marks the current page with a styled span; Repeater2_ItemDataBound strips the
                // span to read the number.
                list.Add("<span class='font_2'>" + (i + 1) + "</span>");
            }
        }
        Repeater2.DataSource = list;
        Repeater2.DataBind();
    }
    /// <summary>
    /// 发表咨询
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        if (proid != "" && proid != null)
        {
            if (zxcon.Text != "")
            {
                // The typed code is trimmed and passed through CookieSign.Sign, and the result
                // must equal the value stored in the CheckCode cookie.
                if (Request.Cookies["CheckCode"].Value == DALTELIX.WEB.CookieSign.Sign(Code.Text.Trim()))
                {
                    SSF_Product product = new SSF_Product();
                    product = SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
                    if (product != null)
                    {
                        SSF_Consultation counse = new SSF_Consultation();
                        HttpCookie loginCookie = Request.Cookies["login"];
                        string userId = "";
                        if (loginCookie != null)
                        {
                            // Logged-in posts record the UserId from the login cookie; everyone
                            // else is stored under the anonymous label.
                            userId = loginCookie.Values["UserId"].ToString();
                        }
                        else
                        {
                            userId = "匿名用户";
                        }
                        counse.UserId = userId;
                        counse.Content = this.zxcon.Text;
                        counse.ProNumber = product.Number;
                        // New consultations are saved with Verify 0, and the success message tells
                        // the visitor to wait for an administrator's reply.
                        counse.Verify = 0;
                        counse.ConsultationIp = GetRealIP.GetIP();
                        counse.ConsultationDate = System.DateTime.Now;
                        SSF_Consultation counse2 = SSF_ConsultationManager.AddSSF_Consultation(counse);
                        if (counse2 != null)
                        {
                            // On success the browser returns to the first page of this product's
                            // consultations.
                            Response.Write("<script>alert('咨询成功，请等待管理员回复！');window.location='fbzx.aspx?proId=" + proid + "';</script>");
                        }
                        else
                        {
                            Response.Write("<script>alert('咨询失败！');history.go(-1);</script>");
                        }
                    }
                    else
                    {
                        Response.Write("<script>alert('您咨询的商品不存在或已被删除！');history.go(-1);</script>");
                    }

                }
                else
                {
                    Response.Write("<script>alert('验证码错误！');history.go(-1);</script>");
                }
            }
            else
            {
                Response.Write("<script>alert('咨询内容不能为空！');history.go(-1);</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('您咨询的商品不存在或已被删除！');history.go(-1);</script>");
        }
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        // Setting the image URL again on postback makes the browser request Code.aspx for a new
        // image.
        CodeImg.ImageUrl = "~/Pattern_1/Product/Code.aspx";
    }
    protected void Repeater1_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
    }
    protected void Repeater2_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string page = ((HyperLink)e.Item.FindControl("HyperLink4")).Text;
        // For the current page the text is "<span class='font_2'>2</span>". Removing everything up
        // to the first '>' gives "2</span>", and cutting at '<' leaves "2", so the link index is
        // 1. A plain "3" has no '>' and gives index 2.
        if (page.IndexOf(">") > 0)
        {
            page = page.Remove(0, page.IndexOf(">") + 1);
            page = page.Remove(page.IndexOf("<"));
        }
        ((HyperLink)e.Item.FindControl("HyperLink4")).NavigateUrl = "fbzx.aspx?proId=" + proid + "&proCounsePageIndex=" + (int.Parse(page) - 1).ToString();      
    }
}
