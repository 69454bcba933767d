/*
 * Answers a request by rendering a single control to HTML, writing only that markup to the
 * response and ending it. The BaseCondition parameter picks the control: "PCA" builds a dropdown
 * from province, city or area lists through getItemValue and DDLCreate, while "AddPageBasekg"
 * builds a repeater. For the repeater, getOtherPara fills an rptCT with column lists, control ID
 * and header flag for the rptype value, RptCreate templates are built from it, and getDSObj
 * fetches data for the same type string so the columns and data line up. Any other BaseCondition
 * renders an empty repeater.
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
using DALTELIX.PageClass;


public partial class Aadmin_LogicFiles_Part : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Repeater rp = new Repeater();
        DropDownList dp = new DropDownList();
        
        // Only these two values build anything; any other value leaves both controls as new empty
        // instances.
        switch (Request["BaseCondition"].ToString())
        {
            case "AddPageBasekg":
                rp = GetDllRpr();
                break;
            case "PCA":
                dp = GetDllList();
                break;
            default:
                break;
        }

        System.IO.StringWriter tw = new System.IO.StringWriter();
        System.Web.UI.HtmlTextWriter hw = new System.Web.UI.HtmlTextWriter(tw);
        // The condition is checked again here, so every value except "PCA", unknown ones included,
        // renders the repeater.
        if (Request["BaseCondition"].ToString() == "PCA")
        {
            dp.RenderControl(hw);
        }
        else
        {
            rp.RenderControl(hw);
        }
        Response.Write(tw.ToString());
        // Ending the response here means only the rendered control's markup is sent, not any page
        // output.
        Response.End();
    }

    private Repeater GetDllRpr()
    {
        Repeater rpr = new Repeater();
        // An id of "0" skips the whole build and returns a repeater with no templates or data,
        // which renders nothing.
        if (Request["id"].ToString() != "0")
        {
            rptCT rct = new rptCT();
            rct.Zctype = Request["rptype"].ToString();

            // This has to run before the templates are created, because it sets RptId, the column
            // lists and Ishb that the next lines read.
            rct=getOtherPara(rct); //获取额外所需参数
            rpr.ID = rct.RptId;
            if (rct.Ishb)
            {
                rpr.HeaderTemplate = new RptCreate(ListItemType.Header, rct.Tname, rct.ColumClass, rct.Widths,rct.Zctype,rct.ChildColum);
            }
            rpr.ItemTemplate = new RptCreate(ListItemType.Item, rct.Tname, rct.ColumClass, rct.Widths, rct.Zctype,rct.ChildColum);
            // getOtherPara never sets Isft, so whether a footer appears depends only on rptCT's
            // own default.
            if (rct.Isft)
            {
                rpr.FooterTemplate = new RptCreate(ListItemType.Footer, rct.Tname, rct.ColumClass, rct.Widths, rct.Zctype, rct.ChildColum);
            }
            // The id is converted to Int32 and passed with the same Zctype used for the columns,
            // so the data matches the template's fields.
            rpr.DataSource = getDSObj(rct.Zctype, Convert.ToInt32(Request["id"]));
            rpr.DataBind();
        }  
        return rpr;
    }

    private DropDownList GetDllList()
    {
       return getItemValue();
    }

    /// <summary>
    /// 处理dll控件的值封装
    /// </summary>
    private DropDownList getItemValue()
    {
        DropDownList dp = new DropDownList();
        // RTVU is read as a comma-separated pair; for "a,b" DDLCreate receives "a" and "b".
        string rtvu = Request["RTVU"].ToString();
        object obj = new object();        
        // PS and CY filter by the Tid parameter, while ALLPS and ALLCY ignore it; an unknown type
        // leaves obj as a bare object.
        switch (Request["type"].ToString())//控件的ID
        {
            case "PS":
                obj=SSF_CityManager.GetCitiesByProvince(Request["Tid"].ToString());
                break;
            case "CY":
                obj = SSF_AreaManager.GetAreasByCity(Request["Tid"].ToString());
                break;
            case "ALLPS":
                obj = SSF_ProvinceManager.GetAllSSF_Provinces();
                break;
            case "ALLCY":
                obj = SSF_CityManager.GetAllSSF_Cities();
                break;
            default:
                break;
        }

        dp = new DDLCreate(rtvu.Split(',')[0], rtvu.Split(',')[1], obj).GetDdlValue();

        return dp;
    }

    /// <summary>
    /// 获取rpr的其他参数
    /// 传入类型，传出rct对象某些属性
    /// </summary>
    private rptCT getOtherPara(rptCT ct)
    {
        // An unmatched type adds no columns and leaves RptId and Ishb unchanged.
        switch (ct.Zctype)
        {
            // This case fills ChildColum but leaves Ishb unset, so this repeater gets no header
            // template.
            case "ddlProAdd"://添加存Name和Id
                ct.ColumClass.Add("ClassOtherName");
                ct.ColumClass.Add("Id");
                ct.ChildColum.Add("ClassOtherListName");
                ct.ChildColum.Add("Id");
                ct.RptId = "rptAboutType";
                break;
            case "ddlProType"://规格属性
                ct.ColumClass.Add("ProDetailParaName");
                ct.ColumClass.Add("Id");                
                ct.RptId = "rptAboutTypeParam";
                ct.Ishb = true;
                break;
            case "ddlProTypeR"://参数类型
                ct.ColumClass.Add("AttributeName");
                ct.ColumClass.Add("Id");
                ct.ChildColum.Add("AttributeValue");
                ct.ChildColum.Add("Id");
                ct.RptId = "rptAboutTypeParamR";
                ct.Ishb = true;
                break;
            // Unlike the other cases this one lists three columns, Id last.
            case "TuchUses"://联系我们
                ct.ColumClass.Add("Name");
                ct.ColumClass.Add("PhoneNum");
                ct.ColumClass.Add("Id");
                ct.RptId = "rptTuchUses";
                ct.Ishb = true;
                break;
            default:
                break;

        }

        return ct;
    }

    /// <summary>
    /// 根据类别，获取数据对象
    /// </summary>
    private object getDSObj(string type,int id)
    {
        object obj = new object();
        // These cases match those in getOtherPara one for one; an unmatched type returns a plain
        // object as the data source.
        switch (type)
        {
            case "ddlProAdd":
                obj = SSF_ClassOtherManager.GetAllSSF_ClassOthersByClassId(id);
                break;
            case "ddlProType":
                obj = SSF_DetailParaManager.GetSSF_DetailParasByType(id);
                break;
            case "ddlProTypeR":
                obj = SSF_AttributeManager.GetGetSSF_AttributesByType(id);
                break;
            case "TuchUses":
                obj = SSF_ConUManager.GetAllSSF_ConUsByType(id);
                break;
            default:
                break;
        }
        return obj;
    }

}
