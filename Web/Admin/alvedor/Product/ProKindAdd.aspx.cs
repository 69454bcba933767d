/*
 * Admin page that creates a product kind together with its attributes, specifications and their
 * values. On first load it requires a referrer, binds the brand checkbox repeater and deletes two
 * files in LogicFiles. On the save click it builds the kind from the text boxes and checked brands
 * and inserts it. It then parses the two hidden fields into attribute and standard rows keyed to
 * the new kind's Id. The outcome goes back through hfMessage as an image path and an optional
 * target page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.ModelBinding;
using System.Web.Profile;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.IO;

public class Aadmin_Product_Content_ProKindAdd : System.Web.UI.Page
{
    protected HiddenField hid_Propertys;
    protected HiddenField hid_Specifications;
    protected TextBox txtTypeName;
    protected TextBox txtTypeNameContent;
    protected Repeater rptBrand;
    protected Button btnAddPropertys;
    protected Button btnAddThisPageContentV;
    protected HiddenField hidOtherPic;
    protected Button btn_Ok_AboutSpecificationsValue;
    protected Button btn_Ok_AboutSpecificationsValues;
    protected HiddenField hfMessage;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
           // A first request with no referrer, such as a typed URL, is sent back to the admin
           // default page instead of being set up.
           if (Request.UrlReferrer==null)
           {
               Response.Redirect("../default.aspx");
               return;
           }
            GetInitialBase();
        }
    }

    /// <summary>
    /// 这个方法进行基本信息的分配
    /// </summary>
    private void GetInitialBase()
    {
        //绑定品牌
        rptBrand.DataSource = DALTELIX.BLL.SSF_BrandManager.GetAllSSF_Brands();
        rptBrand.DataBind();
        // On each first load, property.bin and Specification.bin are deleted if present, so they
        // are absent when the form starts.
        if (File.Exists(HttpContext.Current.Server.MapPath("../LogicFiles/") + "property.bin"))
        {
            File.Delete(HttpContext.Current.Server.MapPath("../LogicFiles/") + "property.bin");
        }
        if (File.Exists(HttpContext.Current.Server.MapPath("../LogicFiles/") + "Specification.bin"))
        {
            File.Delete(HttpContext.Current.Server.MapPath("../LogicFiles/") + "Specification.bin");
        }
    }

    protected void btn_Ok_AboutSpecificationsValues_Click(object sender, EventArgs e)
    {
        try
        {
            SSF_ProKind _ssf_ProKind = new SSF_ProKind();
            _ssf_ProKind.KindName = txtTypeName.Text.Trim();
            _ssf_ProKind.DefaultInfo = txtTypeNameContent.Text.Trim();
            _ssf_ProKind.OrderId = SSF_ProKindManager.GetMaxOrderInSSF_ProKind().OrderId;

            string brandID = "";
            // BrandId becomes a comma-terminated list of the checked brands' hidden Ids. For
            // example, brands 3 and 7 give "3,7,", and no checked brand gives "".
            foreach (RepeaterItem rptBrandItem in rptBrand.Items)
            {
                CheckBox cboBrand = rptBrandItem.FindControl("cbobrandName") as CheckBox;
                if (cboBrand.Checked)
                {
                    HiddenField hfield_BrandId = rptBrandItem.FindControl("hidIdRecord") as HiddenField;
                    brandID += hfield_BrandId.Value + ",";
                }
            }
            _ssf_ProKind.BrandId = brandID;        

            // The inserted kind returned by the manager replaces the local object, so its Id can
            // serve as TypeId for every attribute and standard below.
            _ssf_ProKind = SSF_ProKindManager.AddSSF_ProKind(_ssf_ProKind);

            //保存属性
            if (hid_Propertys.Value != "")
            {
                // Entries are separated by ';' and each splits on ':' into three parts. The name
                // is after '?' in part 0, part 1 contains "baz.gif" for multi-select, and part 2
                // is a comma list of "x?value" items. For example, "a?Color:baz.gif:x?Red,y?Blue"
                // yields Color with IsMoreChios 1 and the values Red and Blue.
                string[] sss = hid_Propertys.Value.Split(';');
                foreach (string s in sss)
                {
                    if (s != "")
                    {
                        SSF_Attribute _ssf_Attribute = new SSF_Attribute();
                        _ssf_Attribute.TypeId = _ssf_ProKind.Id;

                        _ssf_Attribute.AttributeName = s.Split(':')[0].Split('?')[1];
                        // GetMaxId is read again for each attribute, so consecutive attributes get
                        // increasing OrderIds.
                        _ssf_Attribute.OrderId = SSF_AttributeManager.GetMaxId() + 1;
                        //如果存在baz说明是多选
                        _ssf_Attribute.IsMoreChios = (s.Split(':')[1].IndexOf("baz.gif") == -1) ? 0 : 1;

                        // The attribute is inserted before its values so that its returned Id can
                        // be used as their AttributeId.
                        _ssf_Attribute = SSF_AttributeManager.AddSSF_Attribute(_ssf_Attribute);
                        
                        if (s.Split(':')[2] != "")
                        {
                            string[] values = s.Split(':')[2].Split(',');
                            foreach (string v in values)
                            {
                                SSF_AttributeValue aav = new SSF_AttributeValue();
                                if (v != "")
                                {
                                    aav.AttributeValue = v.Split('?')[1];
                                    aav.AttributeId = _ssf_Attribute.Id;
                                    aav = SSF_AttributeValueManager.AddSSF_AttributeValue(aav);
                                }
                            }
                        }
                    }
                }
            }

            //保存规格
            if (hid_Specifications.Value != "")
            {
                // Specifications use the same ';' and ':' layout as attributes. Here part 1 equal
                // to "文字" gives DisPlayMethod 1, and any other text gives 2.
                string[] sses = hid_Specifications.Value.Split(';');
                foreach (string ss in sses)
                {
                    if (ss != "")
                    {
                        SSF_Standard _ssf_Standard = new SSF_Standard();
                        _ssf_Standard.TypeId = _ssf_ProKind.Id;

                        _ssf_Standard.StandardName = ss.Split(':')[0].Split('?')[1];
                        _ssf_Standard.OrderId = SSF_StandardManager.GetMaxId() + 1;
                        _ssf_Standard.DisPlayMethod = (ss.Split(':')[1] == "文字") ? 1 : 2;
                        

                        // The standard is saved first so its Id links the values parsed from part
                        // 2.
                        _ssf_Standard = SSF_StandardManager.AddSSF_Standard(_ssf_Standard);
                        if (ss.Split(':')[2] != "")
                        {
                            string[] values1 = ss.Split(':')[2].Split(',');
                            foreach (string v in values1)
                            {
                                SSF_StandardValue _ssf_StandardValue = new SSF_StandardValue();
                                if (v != "")
                                {
                                    _ssf_StandardValue.StandardValue = v.Split('?')[1];
                                    _ssf_StandardValue.StandardId = _ssf_Standard.Id;
                                    _ssf_StandardValue = SSF_StandardValueManager.AddSSF_StandardValue(_ssf_StandardValue);
                                }
                            }
                        }
                    }
                }
            }

            // On success the message pairs the success image with the list page to open, separated
            // by a comma.
            hfMessage.Value = "images/success.gif,ProKindList.aspx";
        }
        catch (Exception)
        {
            // Any exception from parsing or saving lands here, with an empty target page. Rows
            // inserted before the failure are not removed by this handler.
            hfMessage.Value = "images/fail.gif,";
        }

    }
}
