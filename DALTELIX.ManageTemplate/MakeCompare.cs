/*
 * Builds the product comparison page from the style template for FG and a list of product Ids.
 * GetProductCompareHtml fills the shared placeholders, then loads the comparison data for each
 * non-empty Id and runs three passes in order. GetStandard fills five fixed product header slots.
 * GetParamerCulonm writes one row label per detail parameter of the first product's type and
 * returns their Ids. GetParamer uses that Id list to lay out each product's values in the same row
 * order, so the last two calls must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;
using DALTELIX.DAL;

namespace DALTELIX.ManageTemplate
{
    #region DALTELIX.WebUI.HtmlFactory.Version_014

    /// <summary>
    /// 【2014版】页面生成工厂
    /// </summary>
    public class MakeCompare
    {
        /// <summary>
        /// 返回商品比较页【/Product/Compare.aspx】
        /// <para>比较不同范本风格的生成页</para>
        /// </summary>
        /// <param name="FG">默认风格Id</param>
        /// <param name="proid">商品Id列表</param>
        /// <returns></returns>
        public static string GetProductCompareHtml(string FG, List<string> proid)
        {
            GC.Collect();

            #region 定义

            //默认风格
            string defaultHtml;
            //优先系统配置信息
            SSF_Config appConfig = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
            //模板风格
            defaultHtml = MakePublic.GetModel(FG,"商品比较页");

            //定义商品
            List<string> productmodelid = proid;
            List<SSF_Product> ProModel = new List<SSF_Product>();
            for (int i = 0; i < productmodelid.Count; i++)
            {
                // Empty strings are skipped; any other entry must parse as an integer or
                // Convert.ToInt32 throws.
                if ((productmodelid[i]) != "")
                ProModel.Add(SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(productmodelid[i])));
            }

            //模板风格模型
            SSF_ModelType modeltype = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));

            //-------------------替换top--------------
            defaultHtml = defaultHtml.Replace("$Header$", MakeTop.GetTopHtml(FG, 0, 0));
            //-------------替换标题---------
            defaultHtml = defaultHtml.Replace("$Title$", "商品比较—" + appConfig.AllTitle);

            //----替换Bottom----
            defaultHtml = defaultHtml.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));

            //替换模板路径
            defaultHtml = defaultHtml.Replace("$path$", "/HTMLModel" + modeltype.MUrl);
            
            //建立执行ognl所需的数据
            List<SSF_ProCompareBefore> proCB = new List<SSF_ProCompareBefore>();
            List<List<SSF_ProCompareLast>> proCL = new List<List<SSF_ProCompareLast>>();
            // proCB and proCL are filled in the same order, so index i in both refers to the same
            // product; GetParamer relies on this to put product i in column i.
            for (int i = 0; i < productmodelid.Count; i++)
            {
                if ((productmodelid[i]) != "")
                {
                    SSF_ProCompareBefore Pcbef = SSF_ProCompareBeforeManager.getCompareById(Convert.ToInt32(productmodelid[i]));
                    proCB.Add(Pcbef);
                    proCL.Add(Pcbef.ProCompareLast);
                }
            }
            
            #endregion
            //替换上面部份的商品
            defaultHtml = GetStandard(defaultHtml, proCB);

            //最上面与参数

            List<int> list;
            // The parameter type is taken from the first parameter of the first product. With no
            // products, or a first product without parameters, the index access throws and the
            // catch falls back to type 0, which yields the single "no information" row.
            try
            {
                defaultHtml = GetParamerCulonm(defaultHtml, proCL[0][0].TypeId, out list);
            }
            catch (Exception)
            { defaultHtml = GetParamerCulonm(defaultHtml, 0, out list); }

            defaultHtml = GetParamer(defaultHtml,proCL,list);

            return defaultHtml;
        }

        #region －－商品比较所需方法－－
        #region(详细参数)
        /// <summary>
        /// 取得参数列名个数
        /// </summary>
        /// <param name="htmlPageStr">传进模板</param>
        /// <param name="ParaId">前一次传进来的TypeId</param>
        /// <returns></returns>
        private static string GetParamerCulonm(string htmlPageStr, int ParaId, out List<int> idList)
        {


            //开始标记
            string tagStartStr = "<!--$ProDetailParaId_Star$-->";
            //结束标记
            string tagEndtStr = "<!--$ProDetailParaId_End$-->";

            //截取trin标签
            string splitstr = MakePublic.GetStr(htmlPageStr, tagStartStr, tagEndtStr);
            // One copy of the snippet is appended per detail parameter of type ParaId. Each copy's
            // $DelPro$ is replaced right after it is appended, so earlier copies no longer hold
            // the placeholder and keep their own name.
            StringBuilder strBuilTottal = new StringBuilder();
            //根据TypeId 查看详参数表中该TypeId 总数 返回 List<ProDetailParaName> 
            if (ParaId > 0)
            {
                idList = new List<int>();
                //------
                List<SSF_DetailPara> relist = SSF_DetailParaManager.GetSSF_DetailParasByType(ParaId) as List<SSF_DetailPara>;
                // If the lookup does not give a List<SSF_DetailPara>, idList stays empty and the
                // marked block is replaced by an empty string; GetParamer then treats the table as
                // having no parameters.
                if (relist != null)
                {
                    foreach (var item in relist)
                    {
                        strBuilTottal.Append(splitstr);
                        strBuilTottal = strBuilTottal.Replace("$DelPro$", item.ProDetailParaName);
                        // idList keeps the parameter Ids in the same order as the label rows, and
                        // GetParamer matches product values against this order.
                        idList.Add(item.Id);
                    }
                }
                //----
                htmlPageStr = htmlPageStr.Replace(splitstr, strBuilTottal.ToString());
            }
            else
            {
                // For type 0 a single "no information" row is written and idList is [0]; that 0 is
                // the marker GetParamer checks to leave every value cell empty.
                strBuilTottal.Append(splitstr);
                idList = new List<int>();
                strBuilTottal = strBuilTottal.Replace("$DelPro$", "暂无信息");
                idList.Add(0);
                htmlPageStr = htmlPageStr.Replace(splitstr, strBuilTottal.ToString());
            }
            return htmlPageStr;
        }

        /// <summary>
        /// 取得【五个商品的】各个商品固定参数
        /// </summary>
        /// <param name="htmlPageStr">历次调用后的模板</param>
        /// <param name="ProCompareBefore">前一个商品的头部归属参数</param>
        /// <returns></returns>
        private static string GetStandard(string htmlPageStr, List<SSF_ProCompareBefore> ProCompareBefore)
        {
            //开始标记
            string tagStartStr = "<!--$MainParam_Star$-->";
            //结束标记
            string tagEndtStr = "<!--$MainParam_End$-->";

            //截取trin标签
            string splitstr = MakePublic.GetStr(htmlPageStr, tagStartStr, tagEndtStr);
            StringBuilder strBuilTottal = new StringBuilder();

            // There are always five columns, whatever the number of products. With two products,
            // slots 0 and 1 get a delete link, picture, name, buy link, price and brand, while
            // slots 2 to 4 get the placeholder picture and $IsDis$ set to none to hide them.
            // Products past the fifth are not shown.
            for (int i = 0; i < 5; i++)
            {
                // Replacing on the whole builder right after each append only affects the newly
                // added copy, because earlier copies have already had their placeholders replaced.
                strBuilTottal.Append(splitstr);
                if (i + 1 <= ProCompareBefore.Count)
                {
                    strBuilTottal = strBuilTottal.Replace("$DelPro$", "<a href='javascript:delMethod(" + ProCompareBefore[i].Id + ")' name ='deleteProduct'><span style='color:#606060;'>【删除商品】</span></a>");
                    strBuilTottal = strBuilTottal.Replace("$linkAddress$", "/Pattern_1/Product/Product.aspx?ProId=" + ProCompareBefore[i].Id);
                    strBuilTottal = strBuilTottal.Replace("$srcFile$", MakeAllClass.MakeImage(ProCompareBefore[i].SmallPic));
                    strBuilTottal = strBuilTottal.Replace("$proName$", ProCompareBefore[i].ProName);
                    strBuilTottal = strBuilTottal.Replace("$ALink$", "<a href='/Pattern_1/Product/Product.aspx?ProId=" + ProCompareBefore[i].Id + "'><span style='color:red;'>【立刻购买】</span></a>");
                    strBuilTottal = strBuilTottal.Replace("$MainPrice$", ProCompareBefore[i].MainPrice);
                    strBuilTottal = strBuilTottal.Replace("$Brind$", ProCompareBefore[i].BrandName);
                    strBuilTottal = strBuilTottal.Replace("$IsDis$", "block");

                }
                else
                {
                    strBuilTottal = strBuilTottal.Replace("$DelPro$", "");
                    strBuilTottal = strBuilTottal.Replace("$srcFile$", "/Files/SmallPic/ProductNothing.gif");
                    strBuilTottal = strBuilTottal.Replace("$proName$", "");
                    strBuilTottal = strBuilTottal.Replace("$ALink$", "");
                    strBuilTottal = strBuilTottal.Replace("$MainPrice$", "");
                    strBuilTottal = strBuilTottal.Replace("$Brind$", "");
                    strBuilTottal = strBuilTottal.Replace("$IsDis$", "none");

                }
            }
            htmlPageStr = htmlPageStr.Replace(splitstr, strBuilTottal.ToString());
            // Unlike the other two blocks, the MainParam marker comments are stripped from the
            // finished page.
            htmlPageStr = htmlPageStr.Replace("<!--$MainParam_Star$-->", "");
            htmlPageStr = htmlPageStr.Replace("<!--$MainParam_End$-->", "");
            return htmlPageStr;
        }

        /// <summary>
        /// 生成参数Html
        /// </summary>
        /// <param name="htmlPageStr">模板</param>
        /// <param name="ProCompareLast">参数</param>
        private static string GetParamer(string htmlPageStr, List<List<SSF_ProCompareLast>> ProCompareLast, List<int> islist)
        {
            //开始标记
            string tagStartStr = "<!--$GParam_Star$-->";
            //结束标记
            string tagEndtStr = "<!--$GParam_End$-->";

            //截取trin标签
            string splitstr = MakePublic.GetStr(htmlPageStr, tagStartStr, tagEndtStr);
            string htmlp = string.Empty;
          

            // Builds five columns, each a copy of the outer GParam block whose inner GParamCount
            // row snippet is replaced by that column's value rows.
            for (int i = 0; i < 5; i++)
            {
                //业务处理
                string tagStr1 = "<!--$GParamCount_Star$-->";
                //结束标记
                string tagEndt1 = "<!--$GParamCount_End$-->";

                //截取trin标签
                string splitstr1 = MakePublic.GetStr(splitstr, tagStr1, tagEndt1);
                StringBuilder strBuilTottal = new StringBuilder();
                //判断有没有参数
                if (islist.Count == 0 || islist[0] == 0)
                {
                    strBuilTottal.Append(splitstr1);
                    strBuilTottal = strBuilTottal.Replace("$PnameOnly$", "");
                }
                else
                {
                    //是否有商品
                    if (i + 1 <= ProCompareLast.Count)
                    {
                        List<string> Item = new List<string>();
                        //根据参数表Id顺序 对应相应的商品参数值 实现了二维表 
                        for (int j = 0; j < islist.Count; j++)
                        {
                            // A product with no parameters never enters the inner loop, so its "-"
                            // is added here instead.
                            if (ProCompareLast[i].Count == 0)
                            {
                                Item.Add("-");
                            }
                            for (int k = 0; k < ProCompareLast[i].Count; k++)
                            {
                                if (islist[j] == ProCompareLast[i][k].ProDetailParaId)
                                {
                                    Item.Add(ProCompareLast[i][k].ProDetailParaValue);
                                    break;
                                }
                                else
                                {
                                    if (k == ProCompareLast[i].Count - 1)
                                    {
                                        Item.Add("-");
                                    }
                                }
                            }
                        }
                        for (int j = 0; j < Item.Count; j++)
                        {
                            strBuilTottal.Append(splitstr1);
                            strBuilTottal = strBuilTottal.Replace("$PnameOnly$", Item[j]);
                        }
                    }
                    else
                    {
                        // Columns past the last product still get one empty row per Id, so the
                        // table stays rectangular.
                        for (int j = 0; j < islist.Count; j++)
                        {
                            strBuilTottal.Append(splitstr1);
                            strBuilTottal = strBuilTottal.Replace("$PnameOnly$", "");
                        }
                    }
                }
               
                // The outer block is appended and then its row snippet replaced. Earlier columns
                // no longer contain the raw row snippet, so the new rows land in the copy just
                // appended.
                htmlp += splitstr;
                htmlp = htmlp.Replace(splitstr1, strBuilTottal.ToString());
            }
            // The single marked block in the page is replaced by all five columns.
            htmlPageStr = htmlPageStr.Replace(splitstr, htmlp);
            return htmlPageStr;
    }

        #endregion
        #endregion
    }
    #endregion
}
