/*
 * Serves the product combination page. getCollocationSell lists the products that have accessory
 * numbers and prices and adds the name of navigation bar 5. The other methods work on
 * comma-separated strings of accessory numbers and prices. They pick one price by 1-based
 * position, split the numbers into a list, look up a product by number, or sum prices, and each
 * wraps its result in an SSF_TempleteGeValue subclass.
 */
using System;
using DALTELIX.BLL;
using DALTELIX.Models;
using NVelocity;
using System.Linq;
using System.Collections.Generic;

namespace DALTELIX.TemplateCommon
{
    internal static class ProCollocationPage
    {
        public static VelocityContext getCollocationSell(VelocityContext vcp)
        {
            SSF_NavigateBar sna = SSF_NavigateBarManager.GetSSF_NavigateBarById(5);
            // Only rows where both DPNumber and DPPrice are non-empty are selected.
            string sql = "select * from ProductView where DPNumber!='' and DPPrice!=''";
            vcp.Put("proList", TemplateUse.GetProStandatChooies(SSF_ProductManager.GetSSF_ProductsBySql(sql).ToList()));
            vcp.Put("NavigateName", sna.NavigateName);
            return vcp;
        }

        /// <summary>
        /// 方法：获得指定商品的配件价格
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetDPPrice(int pid, int index)
        {
            SSF_GetValue value = new SSF_GetValue();
            string DPPrices = SSF_ProductManager.GetSSF_ProductById(pid).DPPrice;
            if (DPPrices != "")
            {
                string[] arryDps = DPPrices.Split(',');
                // index is 1-based: with DPPrice "5,8,12" and index 2 the result is "8"; an empty
                // entry leaves INeedValue unset.
                if (arryDps[index - 1] != "")
                {
                    value.INeedValue = arryDps[index - 1];
                }

            }
            return value;
        }

        /// <summary>
        /// 方法：获得配件编号
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetDPNumbers(string number)
        {
            SSF_GetStringValueListValue value = new SSF_GetStringValueListValue();
            List<string> arrydps = new List<string>();
            // An empty string gives an empty list, while "A1,,B2" gives three entries, one of them
            // empty.
            if (number != "")
            {
                string[] arryDps = number.Split(',');
                for (int i = 0; i < arryDps.Length; i++)
                {
                    arrydps.Add(arryDps[i]);
                }
            }
            value.INeedValue = arrydps;
            return value;
        }

        /// <summary>
        /// 方法：通过配件编号获得配件的相关信息
        /// </summary>
        /// <param name="number">商品编号</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetDPX(string number)
        {
            SSF_GetProductListValue vp = new SSF_GetProductListValue();

            // Single quotes in the number are doubled so the value stays inside the SQL string
            // literal, and a null number is treated as empty.
            vp.INeedValue = TemplateUse.GetProStandatChooies(SSF_ProductManager.GetSSF_ProductsListBySql("select Id,ProName,Number,MainPrice,MartPrice,SmallPic,ClassId,BrandId from ProductView where Number='" + (number ?? "").Replace("'", "''") + "'"));
            return vp;
        }

        /// <summary>
        /// 方法：获得搭配商品总价
        /// </summary>
        /// <param name="price"></param>
        /// <param name="DPPrices"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetAllPrice(string price, string DPPrices)
        {
            SSF_GetValue value = new SSF_GetValue();
            // Both strings are parsed with Convert.ToDecimal, e.g. "100" and "25.5" give "125.5".
            value.INeedValue = (Convert.ToDecimal(price) + Convert.ToDecimal(DPPrices)).ToString();
            return value;
        }

        /// <summary>
        /// 方法：获得配件价格总和
        /// </summary>
        /// <param name="DPPrices"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetAllDPPrice(string DPPrices)
        {
            SSF_GetValue value = new SSF_GetValue();
            // The sum is kept in decimal with the two-place scale of this initial value: "5,8,12"
            // gives "25.00", and an empty string gives "0.00".
            decimal cost = 00.00M;
            if (DPPrices != "")
            {
                string[] DPPricess = DPPrices.Split(',');
                for (int i = 0; i < DPPricess.Length; i++)
                {
                    cost += Convert.ToDecimal(DPPricess[i]);
                }
            }
            value.INeedValue = cost.ToString();
            return value;
        }


    }
}
