/*
 * Builds the product comparison view. For each non-empty id it loads the product's comparison
 * record and puts the records and their parameter-value lists into the context. The parameter ids
 * of the first product's type decide the rows. A five-column HTML grid is then built, where each
 * column holds one product's values in that row order, or empty cells. The grid goes into the
 * context as "GParam", together with the row ids, the parameters and a 0 to 4 counter list.
 */
using System;
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class ProductComparePage
    {
        public static VelocityContext getProductCompare(VelocityContext vcp, List<string> proid)
        {
            List<string> PROid = proid;
            List<SSF_Product> products = new List<SSF_Product>();
            for (int i = 0; i < PROid.Count; i++)
            {
                if (PROid[i] != "")
                {
                    products.Add(SSF_ProductManager.GetSSF_ProductById(Convert.ToInt32(PROid[i])));
                }
            }
            List<SSF_ProCompareBefore> lspcb = new List<SSF_ProCompareBefore>();
            List<List<SSF_ProCompareLast>> llsp = new List<List<SSF_ProCompareLast>>();
            // Only non-empty ids are kept, so llsp[i] is the value list of the i-th non-empty id,
            // and i is also the column index used in the grid.
            for (int i = 0; i < PROid.Count; i++)
            {
                if (PROid[i] != "")
                {
                    SSF_ProCompareBefore lp = SSF_ProCompareBeforeManager.getCompareById(Convert.ToInt32(PROid[i]));
                    lspcb.Add(lp);
                    llsp.Add(lp.ProCompareLast);
                }
            }
            vcp.Put("lspcb", lspcb);
            vcp.Put("llsp", llsp);


            // counts holds 0 to 4, matching the five grid columns built below.
            List<int> counts = new List<int>();
            for (int i = 0; i < 5; i++)
            {
                counts.Add(i);
            }
            vcp.Put("counts", counts);

            List<int> islist = new List<int>();
            // An empty id list, or ids that are all empty, leave llsp empty, and the grid is then
            // drawn as empty cells.
            if (llsp.Count > 0 && llsp[0].Count > 0)
            {
                // The rows come from the type of the first value in the first product's list, and
                // every other product is matched against that same set of parameter ids.
                List<SSF_DetailPara> details = SSF_DetailParaManager.GetSSF_DetailParasByType(llsp[0][0].TypeId) as List<SSF_DetailPara>;
                if (llsp[0][0].TypeId > 0)
                {
                    if (details != null)
                    {
                        foreach (var det in details)
                        {
                            islist.Add(det.Id);
                        }
                    }
                }
                else
                {
                    // A type id of 0 or less makes islist [0], which renders every column as a
                    // single empty cell.
                    islist = new List<int>();
                    islist.Add(0);
                }
                vcp.Put("PV", details);
            }
            else
            {
                islist = new List<int>();
                islist.Add(0);
            }
            // A type with no parameters also ends as [0], so islist is never empty when islist[0]
            // is read below.
            if (islist.Count == 0)
            {
                islist.Add(0);
            }
            vcp.Put("islist", islist);
            string html = string.Empty;
            // Exactly five columns are built; columns beyond the number of products get one empty
            // cell per row.
            for (int i = 0; i < 5; i++)
            {
                string aas = "<div class='two'><div class='three'>";
                StringBuilder sb = new StringBuilder();
                if (islist[0] == 0)
                {
                    sb.Append(aas + "</div></div>");
                }
                else
                {
                    if (i + 1 <= llsp.Count)
                    {
                        List<string> prodct = new List<string>();
                        for (int k = 0; k < islist.Count; k++)
                        {
                            // A product with no values gets "-" for every row.
                            if (llsp[i].Count == 0)
                            {
                                prodct.Add("-");
                            }
                            for (int b = 0; b < llsp[i].Count; b++)
                            {
                                // Each parameter row gets the product's value, or "-" when no
                                // value matches or the product has no values.
                                if (islist[k] == llsp[i][b].ProDetailParaId)
                                {
                                    prodct.Add(llsp[i][b].ProDetailParaValue);
                                    break;
                                }
                                else
                                {
                                    // "-" is added only after the last value fails to match, so
                                    // each row gets exactly one entry per product.
                                    if (b == (llsp[i].Count - 1))
                                    {
                                        prodct.Add("-");
                                    }
                                }
                            }
                        }
                        for (int j = 0; j < prodct.Count; j++)
                        {
                            sb.Append(aas + prodct[j] + "</div></div>");
                        }
                    }
                    else
                    {
                        for (int j = 0; j < islist.Count; j++)
                        {
                            sb.Append(aas + "</div></div>");
                        }
                    }
                }
                // Each column is wrapped in a div marked auto_get='change' with a fixed width of
                // 181px.
                html += "<div class='seven' auto_get='change' style='width: 181px'>" + sb.ToString() + "</div>";
            }
            vcp.Put("GParam", html);
            return vcp;
        }


    }
}
