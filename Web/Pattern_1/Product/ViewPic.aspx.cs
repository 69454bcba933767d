/*
 * Builds the picture-viewer data for one product or one gift, picked by the ProId or gid request
 * value, after turning visitors away when the store is closed. GetPic puts the result together as
 * an xml= string. It calls GetProName and GetClass for the root attributes and GetOtherPic for the
 * picture nodes. Each of these reads the request and loads the record again on its own. OtherPic
 * lists the main picture pair first, then the extra pictures stored under the product number.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DALTELIX.BLL;
using DALTELIX.Models;
using System.Collections.Generic;

public class Pattern_1_Product_ViewPic : System.Web.UI.Page 
{
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        //初始化店铺信息
        DALTELIX.Models.SSF_Config g_storemodel = new DALTELIX.Models.SSF_Config();
        g_storemodel = DALTELIX.BLL.SSF_ConfigManager.GetSSF_ConfigById(1);

        if (g_storemodel.IsClose == 1)//店铺关闭
        {
            // Response.Redirect with only a URL ends the response, so nothing after this runs for
            // a closed store.
            Response.Redirect("/Close.aspx");
        }        
    }

    #region 商品图片查看器

    /// <summary>
    /// 获取图片查看器xml
    /// </summary>
    /// <returns></returns>
    public string GetPic()
    {
        string str = "";

        // Values go straight into single-quoted attributes. For example, name X and class Y give
        // xml=<products name='X' shopname='Y'>, followed by the picture nodes and </products>.
        str = str + "xml=<products name='" + GetProName() + "' shopname='" + GetClass() + "'>";

        str = str + GetOtherPic();

        str = str + "</products>";

        return str;
    }

    //获取商品类别
    public string GetClass()
    {
        string procontent = "";
        // The Request indexer looks through the query string, form, cookies and server variables,
        // but gid is read only from the query string. When both are present, ProId wins.
        if (Request["ProId"] != null)
        {
            string proid = Request["ProId"].ToString();

            //获取商品详细明细
            DALTELIX.Models.SSF_Product prodmodel = new DALTELIX.Models.SSF_Product();
            // Convert.ToInt32 throws on text that is not a whole number or is out of Int32 range,
            // so a bad id ends in an exception, not an alert.
            prodmodel = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));

            if (prodmodel != null)
            {
                //读取商品类型记录信息
                DALTELIX.Models.SSF_ProClass m = new DALTELIX.Models.SSF_ProClass();
                // The class is looked up through the product's ClassId. If that class no longer
                // exists, a fixed label is used instead.
                m = DALTELIX.BLL.SSF_ProClassManager.GetSSF_ProClassById(prodmodel.ClassId);
                if (m != null)
                {
                    procontent = m.ClassName;
                }
                else
                {
                    procontent = "商城图片";
                }
            }
            else
            {
                // The alert script is written and an empty string is returned. The caller keeps
                // going, and because GetPic calls three such methods, one missing record writes
                // the script once for each of them.
                Response.Write("<script>alert('你要查找的商品已被删除，或不存在！');history.back();</script>");
            }
        }
        else if (Request.QueryString["gid"] != null)
        {
            string gid = Request.QueryString["gid"].ToString();

            //获取礼品详细明细
            DALTELIX.Models.SSF_Gift prodmodel = new DALTELIX.Models.SSF_Gift();
            prodmodel = DALTELIX.BLL.SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(gid));

            if (prodmodel != null)
            {
                // Gifts have no class, so every found gift gets the same fixed label.
                procontent = "礼品图片";
            }
            else
            {
                Response.Write("<script>alert('你要查找的礼品已被删除，或不存在！');history.back();</script>");
            }
        }
        else
        {
            // Reached when neither ProId nor gid is supplied. The method returns an empty string.
            Response.Write("<script>alert('请不要进行恶心操作！!');history.back();</script>");
        }
        return procontent;
    }

    //获取商品名称
    public string GetProName()
    {
        string procontent = "";
        if (Request["ProId"] != null)
        {
            string proid = Request["ProId"].ToString();

            //获取商品详细明细
            DALTELIX.Models.SSF_Product prodmodel = new DALTELIX.Models.SSF_Product();
            prodmodel = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));
            if (prodmodel != null)
            {
                procontent = prodmodel.ProName;
            }
            else
            {
                Response.Write("<script>alert('你要查找的商品已被删除，或不存在！');history.back();</script>");
            }
        }
        else if (Request.QueryString["gid"] != null)
        {
            string gid = Request.QueryString["gid"].ToString();

            //获取礼品详细明细
            DALTELIX.Models.SSF_Gift prodmodel = new DALTELIX.Models.SSF_Gift();
            prodmodel = DALTELIX.BLL.SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(gid));

            if (prodmodel != null)
            {
                procontent = prodmodel.GiftName;
            }
            else
            {
                Response.Write("<script>alert('你要查找的礼品已被删除，或不存在！');history.back();</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('请不要进行恶心操作！!');history.back();</script>");
        }
        return procontent;
    }

    //获取其他图片
    public string GetOtherPic()
    {
        string procontent = "";
        if (Request["ProId"] != null)
        {
            string proid = Request["ProId"].ToString();

            //获取商品详细明细
            DALTELIX.Models.SSF_Product prodmodel = new DALTELIX.Models.SSF_Product();
            prodmodel = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid));

            if (prodmodel != null)
            {

                string proid1 = Request["ProId"].ToString();

                //获取商品详细明细
                DALTELIX.Models.SSF_Product prodmodel1 = new DALTELIX.Models.SSF_Product();
                // Same id as above, loaded a second time. The number and picture fields passed on
                // come from this second lookup.
                prodmodel1 = DALTELIX.BLL.SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(proid1));

                procontent = OtherPic(prodmodel1.Number, prodmodel1.SmallPic, prodmodel1.BigPic);
            }
            else
            {
                Response.Write("<script>alert('你要查找的商品已被删除，或不存在！');history.back();</script>");
            }
        }
        else if (Request.QueryString["gid"] != null)
        {
            string gid = Request.QueryString["gid"].ToString();

            //获取礼品详细明细
            DALTELIX.Models.SSF_Gift prodmodel = new DALTELIX.Models.SSF_Gift();
            prodmodel = DALTELIX.BLL.SSF_GiftManager.GetSSF_GiftById(Convert.ToInt32(gid));

            if (prodmodel != null)
            {
                // A gift has a single picture, so it fills both the small and the big slot, and no
                // product number is passed.
                procontent = OtherPic("", prodmodel.GiftPic, prodmodel.GiftPic);
            }
            else
            {
                Response.Write("<script>alert('你要查找的礼品已被删除，或不存在！');history.back();</script>");
            }
        }
        else
        {
            Response.Write("<script>alert('请不要进行恶心操作！!');history.back();</script>");
        }

        return procontent;
    }

    #region Xml方法

    /// <summary>
    /// 生成图片xml节点
    /// </summary>
    /// <param name="pronumber"></param>
    /// <param name="prosmpic"></param>
    /// <param name="propic"></param>
    /// <returns></returns>
    public string OtherPic(string pronumber, string prosmpic, string propic)
    {

        // The first small/big pair is marked selected so the viewer starts on it. Every extra
        // picture then adds one smallpic and one bigpic node with the same file.
        string str = string.Empty;

        #region 动态生成XML文件

        str = str + "<smallpic selected='selected'>" + prosmpic + "</smallpic>";

        str = str + "<bigpic selected='selected'>" + propic + "</bigpic>";

        //读取其他图片
        List<DALTELIX.Models.SSF_OtherPic> picmodel = new List<DALTELIX.Models.SSF_OtherPic>();
        picmodel = DALTELIX.BLL.SSF_OtherPicManager.GetSSF_OtherPicsByProNumber(pronumber).ToList();
        // For example, with main pictures a and b and two extra pictures x and y, the output is
        // selected a, selected b, then x, x, y, y in the order the list returns them.
        for (int i = 0; i < picmodel.Count; i++)
        {
            str = str + "<smallpic>" + picmodel[i].Pic + "</smallpic>";

            str = str + "<bigpic>" + picmodel[i].Pic + "</bigpic>";
        }

        #endregion

        return str;
    }

    #endregion    
    #endregion
}
