/*
 * Edits one product kind, chosen by the "id" request value. On first load it fills the name and
 * default-info boxes, ticks the kind's brand checkboxes, and binds nested repeaters of attributes
 * and specifications with their values. On save it writes the kind back, then parses the
 * hid_Propertys and hid_Specifications strings. Entries with an empty id are added and the rest
 * modified, then anything of the kind not listed in the posted strings is deleted by id list.
 * hfMessage carries a success or failure image path for the page to show.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using DALTELIX.Models;
using DALTELIX.BLL;
using System.Collections.Generic;

public partial class Aadmin_Product_Content_ProKindEdit : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // A first request with no referrer is sent back to the default page, so the edit form
            // only opens when reached from another page.
            if (Request.UrlReferrer == null)
            {
                Response.Redirect("../default.aspx");
                return;
            }

            // Brands must be bound before initialTypeList runs, because it walks rptBrand.Items to
            // tick boxes; in the other order there would be no items to tick.
            GetInitialBase();
            initialTypeList();
        }
    }

    private void GetInitialBase()
    {
        rptBrand.DataSource = SSF_BrandManager.GetAllSSF_Brands();
        rptBrand.DataBind();
    }

    protected void initialTypeList()
    {
        // A missing or empty "id" converts to 0 here rather than throwing.
        DALTELIX.Models.SSF_ProKind model = SSF_ProKindManager.GetSSF_ProKindById(Convert.ToInt32(Request["id"]));
        txtTypeName.Text = model.KindName;
        txtTypeNameContent.Text = model.DefaultInfo;
        foreach (RepeaterItem ri in rptBrand.Items)
        {
            HiddenField hideId = (HiddenField)ri.FindControl("hidIdRecord");
            // BrandId is comma-separated with a trailing comma, e.g. "3,7," splits to "3", "7" and
            // "", so rows whose hidden id is 3 or 7 get ticked.
            string[] str = model.BrandId.Split(new char[] { ','});
            foreach (string ida in str)
            {
                if (ida == hideId.Value)
                {
                    CheckBox cb_Select = (CheckBox)ri.FindControl("cbobrandName");
                    cb_Select.Checked = true;
                }
            }
        }
        //Brand Id Ending
        
        IList<SSF_Attribute> listAttribute = SSF_AttributeManager.GetGetSSF_AttributesByType(model.Id);
        IList<SSF_Standard> listStandard = SSF_StandardManager.GetSSF_StandardsByType(model.Id);
        rptproperty.DataSource = listAttribute;
        // The handler is attached before DataBind so that each attribute row fills its inner value
        // repeater as it is bound.
        rptproperty.ItemDataBound += new RepeaterItemEventHandler(rptproperty_ItemDataBound);
        rptproperty.DataBind();

        rptSpecification.DataSource = listStandard;
        rptSpecification.ItemDataBound += new RepeaterItemEventHandler(rptSpecification_ItemDataBound);
        rptSpecification.DataBind();
    }

    /// <summary>
    /// Reads the specification id and display method from hidden fields in the row, then binds the
    /// inner repeater to the HTML snippets built by getSpecificationChios_Value.
    /// </summary>
    void rptSpecification_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        Repeater rptSpecificationValue = e.Item.FindControl("rptSpecificationValue") as Repeater;
        HiddenField hdid = e.Item.FindControl("hdid") as HiddenField;
        HiddenField hdDisplayMethod = e.Item.FindControl("hdDisPlayMethod") as HiddenField;
        rptSpecificationValue.DataSource = getSpecificationChios_Value(Convert.ToInt32(hdid.Value), hdDisplayMethod.Value);
        rptSpecificationValue.DataBind();
    }

    /// <summary>
    /// Fills each attribute row's inner repeater with that attribute's values, looked up by the id
    /// in the row's hidden field.
    /// </summary>
    void rptproperty_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        Repeater rptpropertyValue = e.Item.FindControl("rptpropertyValue") as Repeater;
        HiddenField hdid = e.Item.FindControl("hdid") as HiddenField;
        rptpropertyValue.DataSource = SSF_AttributeValueManager.GetSSF_AttributeValuesByAttId(Convert.ToInt32(hdid.Value));
        rptpropertyValue.DataBind();
    }
    /// <summary>
    /// 获取属性图片
    /// </summary>
    /// <param name="srt"></param>
    /// <returns></returns>
    public static string getUrl(string srt)
    {
        // Any value other than "0" gives baz.gif; on save, a marker containing "baz.gif" sets
        // IsMoreChios to 1, so the two must keep the same image name.
        if (srt != "0")
        {
            return "../images/baz.gif";
        }
        return "../images/add_class_more.gif";
    }
    public static string getSpecificationChios(string srt)
    {
        // Only "1" maps to "文字"; on save "文字" maps back to DisPlayMethod 1 and any other label to
        // 2.
        if (srt == "1")
        {
            return "文字";
        }
        else
        {
            return "图片";
        }
    }
    /// <summary>
    /// 判断值是否可删除 0：可删除 >0不能删除
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static string getIsDel(string id)
    {
        // A count of zero or less gives "ok" (deletable), any positive count gives "un".
        if (SSF_StandardValueManager.getIsDel(id) <= 0)
        {
            return "ok";
        }
        else
        {
            return "un";
        }
    }
    /// <summary>
    /// 获取属性图片
    /// </summary>
    /// <param name="srt"></param>
    /// <returns></returns>
    public static List<string> getSpecificationChios_Value(int id, string srt)
    {
        // Builds one anchor per stored value of the specification. If srt is "1", the value is
        // shown as text; otherwise it is used as an image src. The isdel attribute is "un" when
        // getIsDelSptial returns more than 0, else "ok".
        List<string> ii = new List<string>();
        IList<SSF_StandardValue> list = SSF_StandardValueManager.GetSSF_StandardValueBySid(id);

        foreach (SSF_StandardValue tm in list)
        {

            if (srt != "1")
            {
                ii.Add("&nbsp;<a href=\"javascript:void(0);\" class=\"class_charact_kp\" title=\"单击删除\"   info=\"" + tm.Id + "\" class=\"class_charact_k\" isdel=" + (SSF_StandardValueManager.getIsDelSptial(tm.Id.ToString()) > 0 ? "un" : "ok") + "><div class=\"charact_close\"></div><img alt=\"单机修改\" src=\"" + HttpUtility.HtmlEncode(tm.StandardValue) + "\" height=\"30\" width=\"30\"></a>");
            }
            else
            {
                ii.Add("<a href=\"javascript:void(0);\"   info=\"" + tm.Id + "\" class=\"class_charact_k\" isdel=" + (SSF_StandardValueManager.getIsDelSptial(tm.Id.ToString()) > 0 ? "un" : "ok") + " style=\"cursor:pointer;\" title=\"单击删除\">" + HttpUtility.HtmlEncode(tm.StandardValue) + "<div class=\"charact_close\"></div></a>");
            }
        }
        return ii;
    }
    
    protected void btn_Ok_AboutSpecificationsValues_Click(object sender, EventArgs e)
    {
        try
        {
            // A fresh model is built from the form instead of the loaded one, so every field that
            // is saved must be set here.
            SSF_ProKind oldModel = new SSF_ProKind();
            oldModel.Id = Convert.ToInt32(Request["id"]);
            oldModel.KindName = this.txtTypeName.Text.Trim();
            oldModel.DefaultInfo = this.txtTypeNameContent.Text.Trim();
            // OrderId keeps the type's stored value.
            oldModel.OrderId = SSF_ProKindManager.GetSSF_ProKindById(oldModel.Id).OrderId;
            //Brand Start
            string brandSave = "";
            // Rebuilds the brand list in the same trailing-comma form initialTypeList splits, e.g.
            // ticking brands 3 and 7 gives "3,7,".
            foreach (RepeaterItem ri in rptBrand.Items)
            {
                CheckBox cb_Select = (CheckBox)ri.FindControl("cbobrandName");
                if (cb_Select.Checked)
                {
                    HiddenField hideId = (HiddenField)ri.FindControl("hidIdRecord");
                    brandSave = brandSave + hideId.Value + ",";
                }
            }
            oldModel.BrandId = brandSave;
            SSF_ProKindManager.ModifySSF_ProKind(oldModel);
            //Brand Ending

            //Attribute start
            SSF_Attribute attributeProperty ;
            string attributeIdList;
            SSF_AttributeValue value;
            // An empty hidden field means no attributes were posted, so the else branch removes
            // all of them for this kind.
            if (hid_Propertys.Value != "")
            {
                string attIdList = "";
               
                // OrderId follows the position in the posted string, starting at 1, so the saved
                // order matches the page order.
                int attId=1;
                foreach (string s in hid_Propertys.Value.Split(new char[] { ';' }))
                {
                    if (s != "")
                    { 
                        attributeProperty = new SSF_Attribute();
                        // Each entry is "id?name:marker:values". For example,
                        // "12?Color:baz.gif:5?Red,?Blue," gives Id 12, name Color and IsMoreChios
                        // 1. An empty id part becomes 0, which selects the add branch below.
                        attributeProperty.Id = s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[0] == "" ? 0 : Convert.ToInt32(s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[0]);
                        attributeProperty.TypeId = oldModel.Id;
                        attributeProperty.AttributeName = s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[1];
                        attributeProperty.OrderId = attId;
                        attId++;
                        attributeProperty.IsMoreChios = s.Split(new char[] { ':' })[1].IndexOf("baz.gif") != -1 ? 1 : 0;
                        if (attributeProperty.Id != 0)
                        {
                            SSF_AttributeManager.ModifySSF_Attribute(attributeProperty);
                        }
                        else
                        {
                            // The returned model is kept so the new Id is used both in attIdList
                            // and as AttributeId of this attribute's values.
                            attributeProperty = SSF_AttributeManager.AddSSF_Attribute(attributeProperty);
                        }

                        // Every kept or new attribute id is collected, so the delete after the
                        // loop spares exactly these.
                        attIdList = attIdList + attributeProperty.Id + ",";

                        if (s.Split(new char[] { ':' })[2] != "")
                        {
                            attributeIdList = "";
                            foreach (string ss in s.Split(new char[] { ':' })[2].Split(new char[] { ',' }))
                            {
                                if (ss != "")
                                {
                                    value = new SSF_AttributeValue();
                                    // Each value is "id?value". In the example, "5?Red" modifies
                                    // value 5 and "?Blue" adds a new one.
                                    value.Id = ss.Split(new char[] { '?' })[0] == "" ? 0 : Convert.ToInt32(ss.Split(new char[] { '?' })[0]);
                                    value.AttributeValue = ss.Split(new char[] { '?' })[1];
                                    value.AttributeId = attributeProperty.Id;
                                    if (value.Id != 0)
                                    {
                                        SSF_AttributeValueManager.ModifySSF_AttributeValue(value);
                                    }
                                    else
                                    {
                                        value = SSF_AttributeValueManager.AddSSF_AttributeValue(value);
                                    }
                                    attributeIdList = attributeIdList + value.Id + ",";
                                }
                            }
                            // Removes this attribute's stored values whose ids were not posted,
                            // e.g. any other than 5 and the new Blue id.
                            SSF_AttributeValueManager.DeleteSSF_AttributeValueByIdList(attributeProperty.Id, attributeIdList);
                        }
                        else
                        {
                            // An empty values part removes all values of the attribute.
                            SSF_AttributeValueManager.DeleteSSF_AttributeValueByAttId(attributeProperty.Id);
                        }
                    }
                }
                // Deletes attributes of this kind whose ids are not in attIdList, i.e. those
                // removed on the page.
                SSF_AttributeManager.DeleteSSF_AttributeByIdList(oldModel.Id, attIdList);
            }
            else
            {
                // No posted attributes: all attributes of the kind are deleted.
                SSF_AttributeManager.DeleteSSF_AttributeByTypeId(oldModel.Id);
            }
            //Attribute Ending

            //Standard start
            SSF_Standard standardSpecification;
            string standardIdList;
            SSF_StandardValue standardValue;
            if (hid_Specifications.Value != "")
            {
                int std = 1;
                string stdId = "";
                foreach (string s in hid_Specifications.Value.Split(new char[] { ';' }))
                {
                    if (s != "")
                    {
                        standardSpecification = new SSF_Standard();
                        // Specification entries use the same "id?name:label:values" layout as
                        // attributes, with an empty id meaning a new row.
                        standardSpecification.Id = s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[0] == "" ? 0 : Convert.ToInt32(s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[0]);
                        standardSpecification.TypeId = oldModel.Id;
                        standardSpecification.StandardName = s.Split(new char[] { ':' })[0].Split(new char[] { '?' })[1];
                        standardSpecification.OrderId = std;
                        std++;
                        // Only the exact label "文字" gives 1; any other label, including an empty
                        // one, gives 2.
                        standardSpecification.DisPlayMethod = s.Split(new char[] { ':' })[1] == "文字" ? 1 : 2;
                        if (standardSpecification.Id != 0)
                        {
                            SSF_StandardManager.ModifySSF_Standard(standardSpecification);
                        }
                        else
                        {
                            // The added specification is reassigned so its new Id feeds stdId and
                            // StandardId of its values.
                            standardSpecification = SSF_StandardManager.AddSSF_Standard(standardSpecification);
                        }

                        stdId = stdId + standardSpecification.Id + ",";

                        if (s.Split(new char[] { ':' })[2] != "")
                        {
                            standardIdList = "";
                            foreach (string ss in s.Split(new char[] { ':' })[2].Split(new char[] { ',' }))
                            {
                                if (ss != "")
                                {
                                    standardValue = new SSF_StandardValue();
                                    standardValue.Id = ss.Split(new char[] { '?' })[0] == "" ? 0 : Convert.ToInt32(ss.Split(new char[] { '?' })[0]);
                                    standardValue.StandardValue = ss.Split(new char[] { '?' })[1];
                                    standardValue.StandardId = standardSpecification.Id;
                                    if (standardValue.Id != 0)
                                    {
                                        SSF_StandardValueManager.ModifySSF_StandardValue(standardValue);
                                    }
                                    else
                                    {
                                        standardValue = SSF_StandardValueManager.AddSSF_StandardValue(standardValue);
                                    }
                                    standardIdList = standardIdList + standardValue.Id + ",";
                                }
                            }
                            // Deletes stored values of this specification that were not in the
                            // posted list.
                            SSF_StandardValueManager.DeleteSSF_StandardValueByIdList(standardSpecification.Id, standardIdList);
                        }
                        else
                        {
                            SSF_StandardValueManager.DeleteSSF_StandardValueByStanId(standardSpecification.Id);
                        }
                    }
                }
                // Deletes specifications of this kind not listed in stdId.
                SSF_StandardManager.DeleteSSF_StandardByIdList(oldModel.Id, stdId);
            }
            else
            {
                // No posted specifications: all specifications of the kind are deleted.
                SSF_StandardManager.DeleteSSF_StandardByTypeId(oldModel.Id);
            }
            //Standard Ending
            hfMessage.Value = "images/success.gif,ProKindList.aspx";
        }
        catch (Exception)
        {
            // Any exception in the save only sets the failure message; writes already made before
            // it are not undone here.
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
