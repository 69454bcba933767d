/*
 * Builds the bundle-sale page as an HTML string. Each product that has partner product numbers and
 * bundle prices gets one copy of a template block, showing the main product, its partner products
 * in two inner layouts, and the summed prices. GetProCollocationHtml loads the template for style
 * FG and fills the header, footer, path, extension and title fields. It then runs
 * MakeProClass.GetProClassNavigate and finally GetProCollocation, which expands the marked blocks.
 * The link format follows the IsHtml value of the class-wide config record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALTELIX.BLL;
using DALTELIX.Models;
using DALTELIX.CreateTemplate;

namespace DALTELIX.ManageTemplate
{
    public class MakeProCollocation
    {
        /// <summary>
        /// This is read once, when the class is first used, and every later call reuses it without
        /// reloading record 1.
        /// </summary>
        private static SSF_Config config = SSF_ConfigManager.GetSSF_ConfigByIdDefault(1);
        /// <summary>
        /// 生成搭配销售
        /// </summary>
        /// <returns></returns>
        public static string GetProCollocationHtml(string FG)
        {

            // n is the 1-based position of the bar matching the one registered for
            // ProCollocation.aspx, found the same way as on the news pages.
            List<SSF_NavigateBar> navigateBars = SSF_NavigateBarManager.GetTopAllSSF_NavigateBars().ToList<SSF_NavigateBar>();
            SSF_NavigateBar currentNavigateBar = SSF_NavigateBarManager.GetSSF_NavigateBarByAd("ProCollocation.aspx");
            int i = 0;
            int n = 0;
            foreach (SSF_NavigateBar item in navigateBars)
            {
                if (item.NavigateName == currentNavigateBar.NavigateName)
                {
                    n = i + 1;
                }
                i++;
            }

            string str = MakePublic.GetModel(FG, "搭配销售");

            SSF_ModelType modelType = SSF_ModelTypeManager.GetSSF_ModelTypeById(Convert.ToInt32(FG));
            str = str.Replace("$path$", "/HTMLModel" + modelType.MUrl);
            str = str.Replace("$Header$", MakeTop.GetTopHtml(FG, n, 0));
            str = str.Replace("$Bottom$", MakeBottom.GetBottomHtml(FG));
            // $IsHtml$ becomes the link extension, aspx or html, so links written in the template
            // follow the same mode as the generated ones.
            if (config.IsHtml == 0)
            {
                str = str.Replace("$IsHtml$", "aspx");
            }
            else
            {
                str = str.Replace("$IsHtml$", "html");
            }
            SSF_NavigateBar ns = SSF_NavigateBarManager.GetSSF_NavigateBarById(5);
            str = str.Replace("$NavigateName$", ns.NavigateName);
            str = str.Replace("$AllTitle$", config.AllTitle);
            // A new SSF_ProClass with Id and Begl both set to 0 is passed to GetProClassNavigate,
            // rather than a stored class record.
            SSF_ProClass proclass = new SSF_ProClass();
            proclass.Id = 0;
            proclass.Begl = 0;
            str = MakeProClass.GetProClassNavigate(str, proclass);
            str = GetProCollocation(str);
            return str;

        }

        private static string GetProCollocation(string ProCollocationHtml)
        {
            string bStartStr = "<!--$DPProList_star$-->";
            string bEndStr = "<!--$DPProList_end$-->";

            // strDProList is the template for one product's block; the two inner boxes are cut
            // from it and hold the per-partner layouts.
            string strDProList = MakePublic.GetStr(ProCollocationHtml, bStartStr, bEndStr);
            string StrDPProList = string.Empty;


            string b1StartStr = "<!--$dp_boxList_star$-->";
            string b1EndStr = "<!--$dp_boxList_end$-->";
            string strb1DProList = MakePublic.GetStr(strDProList, b1StartStr, b1EndStr);
            string StrbDPProList = string.Empty;


            string b2StartStr = "<!--$dp_boxList1_star$-->";
            string b2EndStr = "<!--$dp_boxList1_end$-->";
            string strb2DProList = MakePublic.GetStr(strDProList, b2StartStr, b2EndStr);
            string StrbDPProList1 = string.Empty;
            // Only products whose DPNumber and DPPrice are both non-empty get a block.
            string strSql = "select * from ProductView where DPNumber!='' and DPPrice!=''";
            List<SSF_Product> products = SSF_ProductManager.GetSSF_ProductsBySql(strSql).ToList<SSF_Product>();

            int productIndex = 0;
            foreach (var item in products)
            {
                string newDPproList = strDProList;
                decimal dpproPrice = item.MainPrice;
                decimal totalMainPrice = item.MainPrice;
                // DPNumber and DPPrice are comma lists paired by position, so DPPrice needs at
                // least as many entries as DPNumber. Otherwise dpprice[i] throws
                // IndexOutOfRangeException, and a non-numeric price makes decimal.Parse throw.
                string[] dpprice = item.DPPrice.Split(",".ToCharArray());
                string tstrAllNumber = "";

                StrbDPProList = "";
                StrbDPProList1 = "";
                string[] dpprostrnumber = item.DPNumber.Split(',');

                List<SSF_Product> dppronumberlist = new List<SSF_Product>();
                List<string> dppricelist = new List<string>();

                for (int i = 0; i < dpprostrnumber.Length; i++)
                {
                    // A number that matches no product is skipped together with its price, so
                    // dppricelist stays paired with dppronumberlist.
                    List<SSF_Product> currentdpproduct = SSF_ProductManager.GetSSF_ProductsListBySql("select Id,ProName,Number,MainPrice,MartPrice,SmallPic from ProductView where Number='" + dpprostrnumber[i].Replace("'", "''") + "'");
                    if (currentdpproduct.Count > 0)
                    {
                        dppronumberlist.Add(currentdpproduct[0]);
                        dppricelist.Add(dpprice[i]);
                    }
                }
                for (int i = 0; i < dppronumberlist.Count; i++)
                {
                    // Each partner appends one copy of each inner template; earlier copies are
                    // already filled, so each Replace only affects the newest copy.
                    StrbDPProList += strb1DProList;
                    StrbDPProList = StrbDPProList.Replace("$proImg$", MakeAllClass.MakeImage(dppronumberlist[i].SmallPic));

                    StrbDPProList1 += strb2DProList;
                    StrbDPProList1 = StrbDPProList1.Replace("$proImg$", MakeAllClass.MakeImage(dppronumberlist[i].SmallPic));
                    if (config.IsHtml == 0)
                    {
                        StrbDPProList = StrbDPProList.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + dppronumberlist[i].Id);
                        StrbDPProList1 = StrbDPProList1.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + dppronumberlist[i].Id);
                    }
                    else
                    {
                        StrbDPProList = StrbDPProList.Replace("$proNav$", "/Pattern_1/Product/Product_" + dppronumberlist[i].Id + ".html");
                        StrbDPProList1 = StrbDPProList1.Replace("$proNav$", "/Pattern_1/Product/Product_" + dppronumberlist[i].Id + ".html");
                    }

                    StrbDPProList = StrbDPProList.Replace("$proName$", dppronumberlist[i].ProName);
                    StrbDPProList = StrbDPProList.Replace("$proNumber$", dppronumberlist[i].Number);
                    StrbDPProList = StrbDPProList.Replace("$proMarkPrice$", dppronumberlist[i].MartPrice.ToString());
                    StrbDPProList = StrbDPProList.Replace("$proMainPrice$", dppronumberlist[i].MainPrice.ToString());
                    StrbDPProList = StrbDPProList.Replace("$DPprice$", dppricelist[i]);

                    StrbDPProList1 = StrbDPProList1.Replace("$proName$", dppronumberlist[i].ProName);
                    StrbDPProList1 = StrbDPProList1.Replace("$proNumber$", dppronumberlist[i].Number);
                    StrbDPProList1 = StrbDPProList1.Replace("$proMarkPrice$", dppronumberlist[i].MartPrice.ToString());
                    StrbDPProList1 = StrbDPProList1.Replace("$proMainPrice$", dppronumberlist[i].MainPrice.ToString());
                    StrbDPProList1 = StrbDPProList1.Replace("$DPprice$", dppricelist[i]);

                    tstrAllNumber += "," + dppronumberlist[i].Number;
                    // Both sums start from the main product's MainPrice. With a main price of 100,
                    // bundle prices 20 and 30, and partner MainPrices 25 and 40, $DPTotlePrice$
                    // becomes 150 and $DPYJTotalPrice$ becomes 165. tstrAllNumber starts with a
                    // comma, as in ,A,B.
                    dpproPrice += decimal.Parse(dppricelist[i]);
                    totalMainPrice += dppronumberlist[i].MainPrice;

                }


                // The inner boxes are substituted before the outer placeholders, so the partner
                // rows keep their own names and prices. Done the other way round, the outer
                // replacements would write the main product's values into the partner rows.
                newDPproList = newDPproList.Replace(strb1DProList, StrbDPProList);
                // The marker comments are stripped so this product's rendered block keeps none of
                // them.
                newDPproList = newDPproList.Replace("<!--$dp_boxList_star$-->", "");
                newDPproList = newDPproList.Replace("<!--$dp_boxList_end$-->", "");


                newDPproList = newDPproList.Replace(strb2DProList, StrbDPProList1);
                newDPproList = newDPproList.Replace("<!--$dp_boxList1_star$-->", "");
                newDPproList = newDPproList.Replace("<!--$dp_boxList1_end$-->", "");


                if (config.IsHtml == 0)
                {
                    // productIndex tracks the loop position, so products[productIndex] is the same
                    // object as item.
                    newDPproList = newDPproList.Replace("$proNav$", "/Pattern_1/Product/Product.aspx?proId=" + products[productIndex].Id);
                }
                else
                {
                    newDPproList = newDPproList.Replace("$proNav$", "/Pattern_1/Product/Product_" + products[productIndex].Id + ".html");
                }
                newDPproList = newDPproList.Replace("$proImg$", MakeAllClass.MakeImage(products[productIndex].SmallPic));
                newDPproList = newDPproList.Replace("$proName$", products[productIndex].ProName);
                newDPproList = newDPproList.Replace("$proMarkPrice$", products[productIndex].MartPrice.ToString());
                newDPproList = newDPproList.Replace("$proMainPrice$", products[productIndex].MainPrice.ToString());
                newDPproList = newDPproList.Replace("$DPTotlePrice$", dpproPrice.ToString());
                newDPproList = newDPproList.Replace("$DPYJTotalPrice$", totalMainPrice.ToString());
                newDPproList = newDPproList.Replace("$AllNumber$", tstrAllNumber);
                newDPproList = newDPproList.Replace("$proNumber$", products[productIndex].Number);
                newDPproList = newDPproList.Replace("$DPNumber$", products[productIndex].DPNumber);
                // $numpro$ gets a per-product value such as AllNumber0 or AllNumber1, so it
                // differs between blocks.
                newDPproList = newDPproList.Replace("$numpro$", "AllNumber" + productIndex);
                StrDPProList += newDPproList;


                productIndex++;
            }
            // The template block in the page is replaced by the concatenated product blocks; with
            // no qualifying products it is removed.
            ProCollocationHtml = ProCollocationHtml.Replace(strDProList, StrDPProList);

            return ProCollocationHtml;

        }
    }
}
