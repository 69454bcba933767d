/*
 * Builds, on the first request only, the data for a printable order form. It loads a template
 * record chosen by the "Hid" query value, reads a serialized SSF_Part from that record's file, and
 * passes the part's HTML, background URL and background size to the client through hidden fields.
 * It then fills ddlFMessage with items whose Value is a fixed label and whose Text is the matching
 * data. That data comes from the sender record ("FTid"), the order ("Fid"), the order's region
 * records, and its shop cart lines joined to products.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using DALTELIX.BLL;
using System.Drawing;
using DALTELIX.Models;

public class Admin_alvedor_Order_print : System.Web.UI.Page
{
    protected HtmlHead Head1;
    /// <summary>
    /// HiddenField2 receives the template HTML, HiddenField3 a CSS url() for the background, and
    /// HiddenField4 the background's "width,height".
    /// </summary>
    protected HiddenField HiddenField2;
    protected HiddenField HiddenField3;
    protected HiddenField HiddenField1;
    protected HiddenField HiddenField4;
    protected DropDownList ddlFMessage;
    protected HtmlForm frmOne;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The template and items are built only on the initial request, and a postback does not
        // rebuild them.
        if (!IsPostBack)
        {
            IntialPage();
        }
    }

    private void IntialPage()
    {
        // 读取模板内容
        SSF_OrderComTemplete sTemplete = SSF_OrderComTempleteManager.GetSSF_OrderComTempleteById(Convert.ToInt32(Request["Hid"]));


        // KFile is an application-relative path mapped to disk, and FileMode.Open throws if that
        // file does not exist.
        FileStream fsOpen = new FileStream(HttpContext.Current.Server.MapPath(sTemplete.KFile), FileMode.Open);

        BinaryFormatter bfDeserialize = new BinaryFormatter();
        SSF_Part spGetPart = new SSF_Part();

        // Because of the "as" cast, spGetPart becomes null if the stream holds a different type.
        spGetPart = bfDeserialize.Deserialize(fsOpen) as SSF_Part;
        fsOpen.Close();

        HiddenField2.Value = spGetPart.Html;

        if (spGetPart.Bg != "")
        {
            // Bg gets a ".." prefix, so a stored "/img/bg.jpg" becomes url("../img/bg.jpg")
            // relative to this page's folder.
            HiddenField3.Value = "url(\"" + ".." + spGetPart.Bg + "\")";

            // The same path is mapped to disk with any ")" removed, and the image is opened only
            // to read its pixel size, for example "800,600" for HiddenField4.
            System.Drawing.Image _img = System.Drawing.Image.FromFile(Server.MapPath(".." + spGetPart.Bg.Replace(")", "")));

            HiddenField4.Value = _img.Width.ToString() + "," + _img.Height.ToString();
        }

        // 发货人
        SSF_SourceMessage ssf_Source = SSF_SourceMessageManager.GetSSF_SourceMessageById(Convert.ToInt32(Request["FTid"]));

        ListItem objItem1 = new ListItem();
        objItem1.Value = "发货人-姓名";
        objItem1.Text = ssf_Source.PerName;
        ddlFMessage.Items.Add(objItem1);

        ListItem objItem2 = new ListItem();
        objItem2.Value = "发货人-地址";
        // The code indexes 0 to 3 of this list, so GetAddress must return at least four parts:
        // province, city and district, then the remainder, which together form the full address.
        List<string> listAddr = SSF_OrderComTempleteManager.GetAddress(ssf_Source.Address);
        objItem2.Text = listAddr[0] + listAddr[1] + listAddr[2] + listAddr[3];
        ddlFMessage.Items.Add(objItem2);

        ListItem objItem3 = new ListItem();
        objItem3.Value = "发货人-电话";
        // The telephone item falls back to the mobile number when the phone is empty, and the
        // mobile item below does the reverse. Either way, both show a number whenever at least one
        // exists.
        objItem3.Text = ssf_Source.Phone.ToString() == "" ? ssf_Source.Mobile.ToString() : ssf_Source.Phone.ToString();
        ddlFMessage.Items.Add(objItem3);

        ListItem objItem4 = new ListItem();
        objItem4.Value = "发货人-手机";
        objItem4.Text = ssf_Source.Mobile.ToString() == "" ? ssf_Source.Phone.ToString() : ssf_Source.Mobile.ToString() ;
        ddlFMessage.Items.Add(objItem4);

        ListItem objItem5 = new ListItem();
        objItem5.Value = "发货人-邮编";
        objItem5.Text = ssf_Source.Code.ToString();
        ddlFMessage.Items.Add(objItem5);

        ListItem objItem6 = new ListItem();
        objItem6.Value = "发货人-备注";
        objItem6.Text = ssf_Source.ReMouver;
        ddlFMessage.Items.Add(objItem6);

        // Province, city and district get their own items so the template can place them
        // separately from the combined address.
        ListItem objItem13 = new ListItem();
        objItem13.Value = "发货人-地区/ 省";
        objItem13.Text = listAddr[0];
        ddlFMessage.Items.Add(objItem13);
        ListItem objItem14 = new ListItem();
        objItem14.Value = "发货人-地区/ 市";
        objItem14.Text = listAddr[1];
        ddlFMessage.Items.Add(objItem14);
        ListItem objItem15 = new ListItem();
        objItem15.Value = "发货人-地区/ 区";
        objItem15.Text = listAddr[2];
        ddlFMessage.Items.Add(objItem15);

        // 收货人
        SSF_OrderForm ssf_Order = SSF_OrderFormManager.GetSSF_OrderFormById(Convert.ToInt32(Request["Fid"]));

        ListItem objItem7 = new ListItem();
        objItem7.Value = "收货人-姓名";
        objItem7.Text = ssf_Order.GatherName;
        ddlFMessage.Items.Add(objItem7);

        // The order stores region codes, which are resolved to names here, and any lookup may
        // return null.
        SSF_Province ssf_Pro = SSF_ProvinceManager.GetSSF_ProvinceByCode(ssf_Order.ProvinsId);
        SSF_City ssf_City = SSF_CityManager.GetSSF_CityByCode(ssf_Order.CityId);
        SSF_Area ssf_Area = SSF_AreaManager.GetSSF_AreaByCode(ssf_Order.AreaId);
        ListItem objItem8 = new ListItem();
        objItem8.Value = "收货人-地址";
        // The combined address is set only when all three regions are found. Otherwise Text stays
        // unset, and ListItem then returns its Value as the text.
        if (ssf_Pro != null && ssf_City != null && ssf_Area != null)
        {
            objItem8.Text = ssf_Pro.Name + ssf_City.Name + ssf_Area.Name + ssf_Order.Address;
        }
        ddlFMessage.Items.Add(objItem8);

        ListItem objItem9 = new ListItem();
        objItem9.Value = "收货人-电话";
        objItem9.Text = ssf_Order.Telphone == "" ? ssf_Order.Mobile : ssf_Order.Telphone;
        ddlFMessage.Items.Add(objItem9);

        ListItem objItem10 = new ListItem();
        objItem10.Value = "收货人-手机";
        objItem10.Text = ssf_Order.Mobile == "" ? ssf_Order.Telphone : ssf_Order.Mobile;
        ddlFMessage.Items.Add(objItem10);

        ListItem objItem11 = new ListItem();
        objItem11.Value = "收货人-邮编";
        objItem11.Text = ssf_Order.PostCode;
        ddlFMessage.Items.Add(objItem11);

        ListItem objItem12 = new ListItem();
        objItem12.Value = "收货人-备注";
        objItem12.Text = ssf_Order.Introduction;
        ddlFMessage.Items.Add(objItem12);

        ListItem objItem16 = new ListItem();
        objItem16.Value = "收货人-地区/ 省";
        // Each region item is filled independently, so a missing city still leaves the province
        // and district names.
        if (ssf_Pro != null)
        {
            objItem16.Text = ssf_Pro.Name;
        }
        ddlFMessage.Items.Add(objItem16);
        ListItem objItem17 = new ListItem();
        objItem17.Value = "收货人-地区/ 市";
        if (ssf_City != null)
        {
            objItem17.Text = ssf_City.Name;
        }
        ddlFMessage.Items.Add(objItem17);
        ListItem objItem18 = new ListItem();
        objItem18.Value = "收货人-地区/ 区";
        if (ssf_Area != null)
        {
            objItem18.Text = ssf_Area.Name;
        }
        ddlFMessage.Items.Add(objItem18);



        // 订单
        ListItem objItem19 = new ListItem();
        objItem19.Value = "订单-订单号";
        objItem19.Text = ssf_Order.FormId;
        ddlFMessage.Items.Add(objItem19);

        ListItem objItem20 = new ListItem();
        objItem20.Value = "订单-总金额";
        objItem20.Text = ssf_Order.Price.ToString();
        ddlFMessage.Items.Add(objItem20);

        ListItem objItem21 = new ListItem();
        ListItem objItem22 = new ListItem();
        objItem21.Value = "订单-详情";
        objItem22.Value = "订单-物品总重量";
        objItem21.Text = "";
        // Weight is accumulated in kilograms across cart lines. For example, 2 units at ProKg 1.5
        // plus 1 unit at 0.4 gives 3.4 and the text "总重：3.4Kg".
        double doubleProCount = 0;
        IList<SSF_ShopCart> listShopCart = SSF_ShopCartManager.GetAllSSF_ShopCarts(ssf_Order.FormId);
        for (int i = 0; i < listShopCart.Count; i++)
        {
            SSF_Product sProduct = SSF_ProductManager.GetSSF_ProductByNumber(listShopCart[i].ProNumber);
            // A cart line whose product number finds no product, or one with Id 0, is left out of
            // both the detail string and the weight.
            if ((sProduct != null) && (sProduct.Id != 0))
            {
                // Details accumulate as "name*count;" for each line, for example "A*2;B*1;".
                objItem21.Text += sProduct.ProName + "*" + listShopCart[i].ProCount + ";";
                doubleProCount += Convert.ToDouble(sProduct.ProKg) * Convert.ToDouble(listShopCart[i].ProCount);
            }
        }
        objItem22.Text = "总重：" + doubleProCount.ToString() + "Kg";
        ddlFMessage.Items.Add(objItem21);
        ddlFMessage.Items.Add(objItem22);

        ListItem objItem23 = new ListItem();
        objItem23.Value = "订单-送货时间";
        // PostTime is rendered with the server's current culture format.
        objItem23.Text = ssf_Order.PostTime.ToString();
        ddlFMessage.Items.Add(objItem23);

        ListItem objItem24 = new ListItem();
        objItem24.Value = "订单-备注";
        objItem24.Text = ssf_Order.UsIntroduction;
        ddlFMessage.Items.Add(objItem24);

        ListItem objItem25 = new ListItem();
        objItem25.Value = "网店名称";
        objItem25.Text = ssf_Source.ShopName;
        ddlFMessage.Items.Add(objItem25);

        ListItem objItem26 = new ListItem();
        objItem26.Value = "自定义内容";
        // This item carries no data, so the content is left empty for the template to supply.
        objItem26.Text = "";
        ddlFMessage.Items.Add(objItem26);

        ListItem objItem27 = new ListItem();
        objItem27.Value = "√";
        // This item's Text is the fourth address part, the one that follows the district.
        objItem27.Text = listAddr[3];
        ddlFMessage.Items.Add(objItem27);

    }
}
