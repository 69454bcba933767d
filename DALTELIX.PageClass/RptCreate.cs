/*
 * Builds repeater templates in code: each instance is made for one ListItemType and a mode string
 * reptype, and ASP.NET calls InstantiateIn to add a placeholder to each header or item container.
 * Header instances add a fixed caption; item instances add a label plus a drop-down or text box,
 * then fill them during data binding from the row's DataItem using the names in bindColumns.
 * Drop-down options come from a business-layer list with a placeholder entry put first, bound
 * through the two names in childBindColumns. The control ids set in GetNCTLString must match those
 * looked up in ph_DataBinding.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;
using DALTELIX.DAL;
using DALTELIX.Models;
using DALTELIX.BLL;
namespace DALTELIX.PageClass
{
    public class RptCreate : ITemplate
    {
        ListItemType templateType;
        IList<string> headerNames;
        /// <summary>
        /// bindColumns[0] names the row field shown as the label text and bindColumns[1] the row
        /// field holding the id used to load options.
        /// </summary>
        IList<string> bindColumns;
        /// <summary>
        /// childBindColumns[0] and [1] are passed to DataTextField and DataValueField for every
        /// drop-down this template fills.
        /// </summary>
        IList<string> childBindColumns;
        IList<int> percentageOfWidth;
        /// <summary>
        /// Mode that selects both layout and data source: ddlProAdd, ddlProType or ddlProTypeR;
        /// other values produce empty placeholders.
        /// </summary>
        string reptype;
        public RptCreate(ListItemType type, IList<string> headernames,IList<string> bindcolumns,IList<int> percentageofwidth,string reptype, IList<string> childBindColumn)
        {
           this.templateType = type;

            this.headerNames = headernames;
            this.bindColumns = bindcolumns;
            this.percentageOfWidth = percentageofwidth;
            this.reptype = reptype;
            this.childBindColumns = childBindColumn;
        }
        public void InstantiateIn(Control container)
        {
            PlaceHolder ph = new PlaceHolder();
            // Footer and other item types add an empty placeholder; only Item placeholders get a
            // DataBinding handler, since the header has no row data.
            switch (templateType)
            {
                case ListItemType.Header:
                    ph = GetHeadNCTLString();
                    break;
                case ListItemType.Item:
                    ph = GetNCTL();
                    // The handler runs when the repeater binds each item, by which time the
                    // controls from GetNCTL are already inside ph.
                    ph.DataBinding += new EventHandler(ph_DataBinding);
                    break;
                case ListItemType.Footer:
                    break;
                default:
                    
                    break;
            
            }
            container.Controls.Add(ph);
        }
        void ph_DataBinding(object sender, EventArgs e)
        {
            PlaceHolder ph = (PlaceHolder)sender;
            // The placeholder's naming container is the RepeaterItem whose DataItem is the current
            // row; because each item is its own naming container, the fixed ids can repeat across
            // rows and FindControl still finds this row's controls.
            RepeaterItem container = (RepeaterItem)ph.NamingContainer;
            Label lbl = new Label();
            DropDownList ddl = new DropDownList();
            switch (reptype)
            {
                case "ddlProAdd":
                    lbl = (Label)ph.FindControl("lblAboutType");
                    // The label shows the first bound column followed by a colon, e.g. "Color:".
                    lbl.Text = DataBinder.Eval(container.DataItem, bindColumns[0]) + ":";
                    ddl = (DropDownList)ph.FindControl("ddlAboutType");
                    // The second bound column must convert to an integer id; the loaded list gets
                    // an "-- 不限 --" entry with Id 0 put first, so 0 is the first choice.
                    IList<SSF_ClassOtherList> list = SSF_ClassOtherListManager.GetAllSSF_ClassOtherListsByClassOtherId(Convert.ToInt32(DataBinder.Eval(container.DataItem, bindColumns[1])));
                    SSF_ClassOtherList l = new SSF_ClassOtherList();
                    l.ClassOtherListName = "-- 不限 --";
                    l.Id = 0;
                    list.Insert(0, l);
                    GetDdlValue(ddl, list);
                    break;
                case "ddlProType":
                    // ddlProType only sets the label; its text box is left for the user to fill.
                    lbl = (Label)ph.FindControl("lblAboutType");
                    lbl.Text = DataBinder.Eval(container.DataItem, bindColumns[0]) + ":";
                    break;
                case "ddlProTypeR":
                    lbl = (Label)ph.FindControl("lblAboutType");
                    lbl.Text = DataBinder.Eval(container.DataItem, bindColumns[0]) + ":";
                    ddl = (DropDownList)ph.FindControl("ddlAboutType");
                    // Same steps as ddlProAdd, but the options are attribute values with a "-- 请选择
                    // --" entry of Id 0 put first.
                    IList<SSF_AttributeValue> listr = SSF_AttributeValueManager.GetSSF_AttributeValuesByAttId(Convert.ToInt32(DataBinder.Eval(container.DataItem, bindColumns[1])));
                    SSF_AttributeValue lr = new SSF_AttributeValue();
                    lr.AttributeValue = "-- 请选择 --";
                    lr.Id = 0;
                    listr.Insert(0, lr);
                    GetDdlValue(ddl, listr);
                    break;
                default:
                    break;
            }
            
            
        }

        private DropDownList GetDdlValue(DropDownList dropdownlist, object obj)
        {
            // Binds immediately; the names in childBindColumns must be properties of every list
            // element, including the inserted placeholder.
            dropdownlist.DataSource = obj;
            dropdownlist.DataTextField = childBindColumns[0];
            dropdownlist.DataValueField = childBindColumns[1];
            dropdownlist.DataBind();
            return dropdownlist;
        }
        private PlaceHolder GetNCTL()
        {
            return GetNCTLString();
        }
        private PlaceHolder GetNCTLString()
        {
            PlaceHolder ph = new PlaceHolder();
            Label lbl = new Label();
            DropDownList ddl = new DropDownList();
            TextBox tb = new TextBox();
            // ddlProAdd and ddlProTypeR share one layout with a drop-down; ddlProType swaps in a
            // text box but reuses the id ddlAboutType. Any other mode returns an empty
            // placeholder.
            switch (reptype)
            {
                case "ddlProAdd":
                case "ddlProTypeR":
                    ph.Controls.Add(new LiteralControl("<div class=\"title_box\"><div class=\"box_left\">"));
                    lbl.ID = "lblAboutType";
                    lbl.CssClass = "sj";
                    ph.Controls.Add(lbl);
                    ddl.ID = "ddlAboutType";
                    ddl.CssClass = "nr_zt";
                    ph.Controls.Add(ddl);
                    ph.Controls.Add(new LiteralControl("</div><div class=\"box_right\">仔细，避免出现低级错误</div><br/></div>"));
                    break;
                case "ddlProType":
                    ph.Controls.Add(new LiteralControl("<div class=\"title_box\"><div class=\"box_left\">"));
                    lbl.ID = "lblAboutType";
                    lbl.CssClass = "sj";
                    ph.Controls.Add(lbl);
                    tb.ID = "ddlAboutType";
                    tb.CssClass = "nr_zt";
                    ph.Controls.Add(tb);
                    ph.Controls.Add(new LiteralControl("</div><div class=\"box_right\">仔细，避免出现低级错误</div><br/></div>"));
                    break;
                default:
                    break;
            }
            return ph;
        }
        private PlaceHolder GetHeadNCTLString()
        {
            PlaceHolder ph = new PlaceHolder();
            // Only ddlProType and ddlProTypeR get a header caption; ddlProAdd gets an empty one.
            switch (reptype)
            {
                case "ddlProType":
                    ph.Controls.Add(new LiteralControl("<p>商品详细参数 <span class=\"red\">*</span>为必填项</p>"));
                    break;
                case "ddlProTypeR":
                    ph.Controls.Add(new LiteralControl("<p>商品扩展属性 <span class=\"red\">*</span>为必填项</p>"));
                    break;
                default:

                    break;
            }
            return ph;
        }
        private PlaceHolder GetFootNCTLString()
        {
            PlaceHolder ph = new PlaceHolder();
            switch (reptype)
            {
                case "":

                    break;
                default:

                    break;
            }
            return ph;
        }
    }
}
