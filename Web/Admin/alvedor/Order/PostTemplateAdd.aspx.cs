/*********************************************************************
 *功能:添加运费模板                                                  *
 **********************************************************************/

#region using

using System;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using SSF_Model;
#endregion

public partial class Admin_alvedor_Order_PostTemplateAdd : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The referrer check and list binding run only on the first request, not on the postback
        // from imgAdd.
        if (!IsPostBack)
        {
            if (Request.UrlReferrer == null)
            {
                // Response.Redirect(string) ends the response, so BindDrop is skipped when there
                // is no referrer.
                Response.Redirect("../default.aspx");
            }
            BindDrop();
        }
    }

    /// <summary>
    /// 绑定省市区数据
    /// </summary>
    protected void BindDrop()
    {
        Province.DataSource = SSF_ProvinceManager.GetAllSSF_Provinces();
        Province.DataTextField = "name";
        // Each province shows its "name" column as the item text and posts back its "code" column
        // as the value.
        Province.DataValueField = "code";
        Province.DataBind();
    }

    /// <summary>
    /// 添加运费模板信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void imgAdd_Click(object sender, ImageClickEventArgs e)
    {
        string postName = this.PostName.Text;
        string qibuzhongliang = this.qibuzhongliang.Text;
        string jiajiazhongliang = this.jiajiazhongliang.Text;
        string defaultqibu = this.defaultqibu.Text;
        string dafaultjia = this.dafaultjia.Text;

        SSF_PostTemplate postemp = new SSF_PostTemplate();
        postemp.Name = postName;
        // Empty or non-numeric text in any of the four boxes throws FormatException here, before
        // anything is saved.
        postemp.SmallerThan = Convert.ToDecimal(qibuzhongliang);
        postemp.STMoney = Convert.ToDecimal(defaultqibu);
        postemp.GreaterThan = Convert.ToDecimal(jiajiazhongliang);
        postemp.GreaterMoney = Convert.ToDecimal(dafaultjia);
        // The template is saved first because its returned Id links every area-price row created
        // below.
        SSF_PostTemplate model = SSF_PostTemplateManager.AddSSF_PostTemplate(postemp);

        if (model != null)
        {
            //地区运费信息

            string values = hidValues.Value;
            string[] array;
            int loopcount;

            SSF_PostAreaMoney postareaModel;
            SSF_PostAreaMoney postareaMoney;
            int postempid;

            if (values != null)
            {
                // hidValues holds ';'-separated records, and empty pieces such as the one after a
                // trailing ';' are skipped.
                foreach (string strArray in values.Split(';'))
                {
                    if (strArray != "")
                    {
                        // Each record needs at least six ':'-separated fields: 0 is the area list,
                        // 1 the type-id list, 2 STMoney, 3 GreaterMoney, 4 SmallerThan and 5
                        // GreaterThan.
                        array = strArray.Split(':');

                        postempid = model.Id;
                        postareaModel = new SSF_PostAreaMoney();
                        postareaModel.PostAreaId = 0;
                        postareaModel.PostTempId = postempid;
                        postareaModel.SmallerThan = Convert.ToDecimal(array[4].ToString());
                        postareaModel.STMoney = Convert.ToDecimal(array[2].ToString());
                        postareaModel.GreaterThan = Convert.ToDecimal(array[5].ToString());
                        postareaModel.GreaterMoney = Convert.ToDecimal(array[3].ToString());
                        // The area rows are added only when this price row is saved, because they
                        // reference its Id.
                        postareaMoney = SSF_PostAreaMoneyManager.AddSSF_PostAreaMoney(postareaModel);
                        if (postareaMoney != null)
                        {
                            string[] strcount = array[0].Split(',');
                            // The last comma-split piece is not used, so with "a,b," the split
                            // gives 3 pieces and the loop adds 2 areas.
                            loopcount = strcount.Length - 1;
                            for (int i = 0; i < loopcount; i++)
                            {
                                SSF_PostArea addModel = new SSF_PostArea();
                                addModel.AreaMoneyId = postareaMoney.Id;

                                addModel.Area = array[0].Split(',')[i].ToString();

                                // The type id comes from the same position in field 1, so that
                                // list must have at least as many entries as field 0.
                                addModel.TypeId = Convert.ToInt32(array[1].Split(',')[i].ToString());

                                SSF_PostAreaManager.AddSSF_PostArea(addModel);
                            }
                        }
                    }
                }
            }
            // The value is an image path and a target page, separated by a comma; on failure the
            // page part is empty.
            hfMessage.Value = "images/success.gif,PostTemplate.aspx";
        }
        else
        {
            hfMessage.Value = "images/fail.gif,";
        }
    }
}
