/*
 * Loads one postage template, named by the numeric id query value, into text boxes and lists its
 * per-region price rows in a repeater, then saves edits when the image button is clicked. On first
 * load a province list box is bound, and the template and its SSF_PostAreaMoney rows are read.
 * GetP, GetC and GetCon turn a row's SSF_PostArea entries into comma-terminated strings. On save
 * the template fields are written, hidValues is parsed into rows that are added or modified, each
 * row's area entries are rebuilt, and rows not sent back are deleted. The outcome is reported
 * through hfMessage.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using System.Collections;


using DALTELIX.BLL;
using DALTELIX.Models;
using SSF_Model;

public partial class Admin_alvedor_Order_PostTemplateEdit : System.Web.UI.Page, IRequiresSessionState
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!Page.IsPostBack)
        {
            // Only a request that came from another page goes on; a direct request is sent back to
            // the admin default page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
            }
            BindDrop();
            Inint();
        }
    }
    private void Inint()
    {
        // Needs a numeric id in the query string; a missing or non-numeric value throws here.
        int pid = Convert.ToInt32(Request.QueryString["id"].ToString());
        SSF_PostTemplate p = SSF_PostTemplateManager.GetSSF_PostTemplateById(pid);
        PostName.Text = p.Name;
        qibuzhongliang.Text = p.SmallerThan.ToString();
        defaultqibu.Text = p.STMoney.ToString();
        jiajiazhongliang.Text = p.GreaterThan.ToString();
        dafaultjia.Text = p.GreaterMoney.ToString();
        IList<SSF_PostAreaMoney> plist = SSF_PostAreaMoneyManager.GetPostAreaMoneyListByPostId(pid);
        Repeater1.DataSource = plist;
        Repeater1.DataBind();

    }
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        Province.DataValueField = "code";
        Province.DataBind();
    }

    /// <summary>
    /// Builds the TypeId values of a money row's areas, each followed by a comma, so types 1 and 2
    /// give "1,2,"; GetC gives the matching Area codes in the same order.
    /// </summary>
    public string GetP(string id)
    {
        int i = Convert.ToInt32(id);
        IList<SSF_PostArea> mlist = SSF_PostAreaManager.GetPostAreaListByMoneyId(i);
        string s = "";
        foreach (SSF_PostArea m in mlist)
        {
            s += m.TypeId + ",";
        }
        return s;
    }
    public string GetC(string id)
    {
        int i = Convert.ToInt32(id);
        IList<SSF_PostArea> mlist = SSF_PostAreaManager.GetPostAreaListByMoneyId(i);
        string s = "";
        foreach (SSF_PostArea m in mlist)
        {
            s = s + m.Area + ",";
        }
        return s;
    }

    public string GetCon(string id)
    {
        int i = Convert.ToInt32(id);
        IList<SSF_PostArea> mlist = SSF_PostAreaManager.GetPostAreaListByMoneyId(i);
        string s = "";
        foreach (SSF_PostArea m in mlist)
        {
            // TypeId 1 looks up a province, 2 a city and any other value an area; codes that are
            // not found are skipped, so this list can be shorter than GetC's.
            if (m.TypeId == 1)
            {
                string code = m.Area;
                SSF_Province province = SSF_ProvinceManager.GetSSF_ProvinceByCode(code);
                if (province != null)
                {
                    s = s + province.Name + ",";
                }
            }
            else if (m.TypeId == 2)
            {
                string code = m.Area;
                SSF_City city = SSF_CityManager.GetSSF_CityByCode(code);
                if (city != null)
                {
                    s = s + city.Name + ",";
                }
            }
            else
            {
                string code = m.Area;
                SSF_Area areas = SSF_AreaManager.GetSSF_AreaByCode(code);
                if (areas != null)
                {
                    s = s + areas.Name + ",";
                }
            }
        }
        return s;
    }

    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        int id = Convert.ToInt32(Request.QueryString["id"].ToString());
        SSF_PostTemplate p = SSF_PostTemplateManager.GetSSF_PostTemplateById(id);
        string name = PostName.Text;
        string sy = qibuzhongliang.Text;
        string xy = jiajiazhongliang.Text;
        string sp = defaultqibu.Text;
        string xp = dafaultjia.Text;
        p.Name = name;
        p.SmallerThan = Convert.ToDecimal(sy);
        p.STMoney = Convert.ToDecimal(sp);
        p.GreaterThan = Convert.ToDecimal(xy);
        p.GreaterMoney = Convert.ToDecimal(xp);
        try
        {
            SSF_PostTemplateManager.ModifySSF_PostTemplate(p);
            string values = this.hidValues.Value;
            // A value that contains the text null, or is empty, counts as no regions, and the else
            // branch then removes all of the template's rows.
            if (values.IndexOf("null") <= -1 && values != "")
            {
                string ids = "";
                // Each ';' entry holds fields split by ':': [0] area codes, optionally prefixed by
                // an existing row id and '?', [1] type ids, [2] STMoney, [3] GreaterMoney, [4]
                // SmallerThan, [5] GreaterThan. For example "7?A,B,:1,2,:5:2:1:1" modifies row 7
                // with codes A and B of types 1 and 2.
                foreach (string s in values.Split(';'))
                {

                    if (s != "")
                    {
                        string[] vls = s.Split(':');
                        int PID = p.Id;
                        SSF_PostAreaMoney mo = new SSF_PostAreaMoney();
                        // With no '?' the Id is 0, which takes the add path below; that path
                        // returns the stored row with its new Id.
                        mo.Id = vls[0].IndexOf("?") != -1 ? Convert.ToInt32(vls[0].Split('?')[0]) : 0;
                        mo.PostAreaId = 0;
                        mo.PostTempId = PID;
                        mo.SmallerThan = Convert.ToDecimal(vls[4].ToString());
                        mo.STMoney = Convert.ToDecimal(vls[2].ToString());
                        mo.GreaterThan = Convert.ToDecimal(vls[5].ToString());
                        mo.GreaterMoney = Convert.ToDecimal(vls[3].ToString());
                        if (mo.Id == 0)
                        {
                            mo = SSF_PostAreaMoneyManager.AddSSF_PostAreaMoney(mo);
                        }
                        else
                        {
                            SSF_PostAreaMoneyManager.ModifySSF_PostAreaMoney(mo);
                        }
                        // Collects every kept row id, so that rows of this template left out of
                        // the post can be deleted afterwards.
                        ids = ids + mo.Id + ",";
                        if (mo != null)
                        {
                            // Area entries are replaced as a whole: the old ones are deleted
                            // before the posted codes are added.
                            SSF_PostAreaManager.DeleteSSF_PostAreaByMId(mo.Id);
                            string codes = vls[0].IndexOf("?") != -1 ? vls[0].Split('?')[1] : vls[0];
                            // Code lists end with a comma, so the last split piece is empty and is
                            // dropped: "A,B," gives 3 pieces and 2 areas. The type list is read by
                            // the same index.
                            int lens = codes.Split(',').Length - 1;
                            for (int i = 0; i < lens; i++)
                            {
                                SSF_PostArea area = new SSF_PostArea();
                                area.AreaMoneyId = mo.Id;
                                area.Area = codes.Split(',')[i].ToString();
                                area.TypeId = Convert.ToInt32(vls[1].Split(',')[i].ToString());
                                SSF_PostAreaManager.AddSSF_PostArea(area);
                            }
                        }
                    }
                }
                if (ids != "")
                {
                    // The trailing comma is cut off, so "7,9," becomes "7,9".
                    SSF_PostAreaMoneyManager.DeleteSSF_PostAreaMoneyByPIdAndNotIn(p.Id, ids.Substring(0, ids.Length - 1));
                }
            }
            else
            {
                IList<SSF_PostAreaMoney> plist = SSF_PostAreaMoneyManager.GetPostAreaMoneyListByPostId(p.Id);
                if (plist.Count != 0)
                {
                    foreach (SSF_PostAreaMoney sa in plist)
                    {
                        // The area entries of each row are deleted first, then the rows
                        // themselves.
                        SSF_PostAreaManager.DeleteSSF_PostAreaByMId(sa.Id);
                    }
                    SSF_PostAreaMoneyManager.DeleteSSF_PostAreaMoneyByPId(p.Id);
                }
            }
            // The message is an image path and a target page separated by a comma; on failure the
            // target is left empty.
            hfMessage.Value = "images/success.gif,PostTemplate.aspx";
        }
        catch (Exception)
        {

            hfMessage.Value = "images/fail.gif,";
        }
    }
}
