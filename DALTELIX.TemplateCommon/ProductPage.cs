/*
 * Builds the template value objects for product pages. GetProductPage loads one product and its
 * pictures, a fixed-position attribute list and its spec rows, then picks a price display in order
 * of precedence: an active group buy, then a time-limited buy, then member pricing when a Login
 * cookie is present, then plain list or spec prices. After that it sets visibility strings, the
 * brand link, counters, the review count, attribute values, standards and detail parameters. The
 * other methods are thin wrappers, each placing one manager or TemplateUse lookup into a
 * SSF_TempleteGeValue subtype. Only GetProductPage reads request state, namely the Login cookie.
 */
using System;
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.DAL;
using DALTELIX.Models;
using System.Web;
using NVelocity;
using NVelocity.App;
using DALTELIX.WEB;
using DALTELIX.TemplateCommon;

namespace DALTELIX.TemplateCommon
{
    /// <summary>
    /// Declares no fields, so every call rebuilds its result from fresh lookups and nothing is kept
    /// between requests.
    /// </summary>
    static class ProductPage
    {        
        /// <summary>
        /// 修改产品属性值替换
        /// </summary>
        /// <param name="vcp"></param>
        /// <param name="updatePro"></param>
        /// <returns></returns>
        public static VelocityContext GetProattributePage(VelocityContext vcp, string updatePro)
        {
            // The same context instance is returned after the put, so templates can read the
            // string as $proPageContact.
            vcp.Put("proPageContact", updatePro);
            //返回属性属性替换值
            return vcp;
        }
        /// <summary>
        /// 返回产品替换值（模板页）
        /// </summary>
        /// <param name="pId">产品ID</param>
        /// <param name="isHtml">是否IsHtml</param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetProductPage(int pId, string isHtml)
        {
            // INeedValue is written to field by field without being assigned here, so it is
            // expected to exist once the object is constructed; the whole product page travels
            // back inside this one object.
            SSF_GetProAttDisValues valueObj = new SSF_GetProAttDisValues();
            // The product is dereferenced right away (Number, Id, prices), so pId must name an
            // existing product.
            SSF_Product product = SSF_ProductManager.GetSSF_ProductById(pId);
            valueObj.INeedValue.Product = product;
            valueObj.INeedValue.OtherPic = SSF_OtherPicManager.GetSSF_OtherPicsByProNumber(valueObj.INeedValue.Product.Number) as List<SSF_OtherPic>;
            // Later code reads this list by fixed position, up to index 11, so it must hold at
            // least twelve entries in a stable order. The type code is passed through as it
            // stands.
            List<SSF_Attribute> attrs = SSF_AttributeManager.GetGetSSF_AttributesByType(11111010) as List<SSF_Attribute>;
            valueObj.INeedValue.DefAttribute = attrs;
            //产品三种价格显示规则
            //判断组合商品
            SSF_GroupBuy groupbuy = SSF_GroupBuyManager.GetSSF_GroupBuyById2(product.Id);
            valueObj.INeedValue.Groubuy = groupbuy;
            // Spec value rows for the product; each row supplies StandardValueId, SPrice, BPrice,
            // SNember and MPList for the per-spec price strings built below.
            List<SSF_ProStandardValue> prosList = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId_NollStock(product.Id);
            SSF_TimeToBuy time = SSF_TimeToBuyManager.GetSSF_TimeToBuyByPId(product.Id);
            // A group buy counts as active only when it is non-null and has a nonzero Id. The same
            // test is applied to the time-limited buy in the else branch.
            if (groupbuy != null && groupbuy.Id != 0)
            {
                // Discount is on a ten-point scale. Discount 8 gives 0.8, so a MainPrice of 200
                // becomes zongjia 160.00 after formatting.
                decimal discount = groupbuy.Discount / 10;
                decimal zongjia = product.MainPrice * discount;
                // Labels come from attrs by position. Index 7 labels the group price and index 0
                // labels CurrentPrice, which keeps the undiscounted MainPrice.
                valueObj.INeedValue.CurrentName = attrs[7].AttributeName;
                valueObj.INeedValue.ZongJia = zongjia.ToString("0.00");
                valueObj.INeedValue.CurrentPriceName = attrs[0].AttributeName;
                valueObj.INeedValue.CurrentPrice = product.MainPrice.ToString();
                //全套商品与参考价属性值替换
                if (prosList.Count > 0)
                {
                    string changePrices = "";
                    string changePricesS = "";
                    string DStandarId = "";
                    for (int i = 0; i < prosList.Count; i++)
                    {
                        // Each string is a run of "StandardValueId:value;" pairs. With spec ids 5
                        // and 6, every spec gets the same group price, e.g. "5:160;6:160;" in
                        // changePrices, while DStandarId maps each spec to the product Number.
                        changePrices += prosList[i].StandardValueId + ":" + zongjia + ";";//价格
                        changePricesS += prosList[i].StandardValueId + ":" + product.MainPrice + ";";//原价
                        DStandarId += prosList[i].StandardValueId + ":" + product.Number + ";";
                    }
                    valueObj.INeedValue.ChangePricesS = changePricesS;
                    valueObj.INeedValue.DStandarId = DStandarId;
                    valueObj.INeedValue.ChangePrices = changePrices;
                }
            }
            else
            {
                //判断限时抢购
                if (time != null && time.Id != 0)
                {
                    // The time-limited branch shows time.Price as the current price, keeps
                    // MainPrice as the comparison price, and replaces the product name in the
                    // returned object with time.BuyTitle.
                    valueObj.INeedValue.CurrentName = attrs[8].AttributeName;
                    valueObj.INeedValue.ZongJia = time.Price.ToString();
                    valueObj.INeedValue.CurrentPriceName = attrs[0].AttributeName;
                    valueObj.INeedValue.CurrentPrice = product.MainPrice.ToString();
                    valueObj.INeedValue.Product.ProName = time.BuyTitle;
                    //全套商品与参考价属性值替换
                    if (prosList.Count > 0)
                    {
                        string changePrices = "";
                        string changePricesS = "";
                        string DStandarId = "";
                        for (int i = 0; i < prosList.Count; i++)
                        {
                            changePrices += prosList[i].StandardValueId + ":" + time.Price + ";";//价格
                            changePricesS += prosList[i].StandardValueId + ":" + product.MainPrice + ";";//原价
                            DStandarId += prosList[i].StandardValueId + ":" + product.Number + ";";
                        }
                        valueObj.INeedValue.ChangePricesS = changePricesS;
                        valueObj.INeedValue.DStandarId = DStandarId;
                        valueObj.INeedValue.ChangePrices = changePrices;
                    }
                }
                else
                {
                    //判断会员
                    if (HttpContext.Current.Request.Cookies["Login"] != null && attrs.Count > 6)
                    {
                        List<string> MpOrDis = new List<string>();//比例或 参考价
                        List<string> MpOrDisValue = new List<string>(); //产品会员规格
                        //判断会员优惠价
                        if (HttpContext.Current.Request.Cookies["Login"] != null)
                        {
                            // The first value of the Login cookie serves as the user id for both
                            // member lookups below.
                            string login = HttpContext.Current.Request.Cookies["Login"].Values[0].ToString();//登陆用户名
                            SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(login);//登陆用户                            
                            if (SSF_MemberManager.GetMemberDJByUserId(login) != null)//当前会员不为空
                            {
                                SSF_MemberDJ memberdj = null;
                                //获取等级的优惠折扣
                                if (member.DJ != 0)
                                {
                                    memberdj = SSF_MemberDJManager.GetSSF_MemberDJById(member.DJ);//出获登录会员等级实体
                                }
                                else
                                {
                                    //到积分段里面去查找 DJID
                                    memberdj = SSF_MemberDJManager.GetDJByJF(member.JF);//会员会级别
                                }
                                if (prosList.Count > 0)//具有产品属性
                                {
                                    decimal spChangyPriceMin = prosList[0].SPrice;//总价格最小值
                                    decimal spChangyPriceMax = prosList[0].SPrice;//总价格最大值
                                    foreach (SSF_ProStandardValue pv in prosList)//获取选择的属性值
                                    {
                                        // MpOrDisValue gets one "StandardValueId:" prefix per
                                        // spec. The price added to MpOrDis in the same pass
                                        // completes it in the join loop below, so both lists are
                                        // matched by position.
                                        MpOrDisValue.Add(pv.StandardValueId + ":");
                                        // The count before this spec is processed shows later
                                        // whether a matching level price was added for it.
                                        int levelCount = MpOrDis.Count;
                                        if (pv.MPList != "")//表示选择那个比例或者金种值
                                        {
                                            if (pv.MPList.Split(',').Length > 0)//表示分类处理规则
                                            {
                                                if (pv.MPList.Length > 1)
                                                {
                                                    // MPList is read as "prices;levelIds", two comma
                                                    // lists that line up by position. For example, with
                                                    // "99,,;1,2,3", level Id 1 gets 99. Level Id 2 finds
                                                    // an empty price, so it falls back to
                                                    // BPrice/10*Discount: BPrice 100 and Discount 9 give
                                                    // 90.00. The price list must have at least as many
                                                    // entries as the level list.
                                                    for (int d = 0; d < pv.MPList.Split(';')[1].Split(',').Length; d++)
                                                    {
                                                        if (memberdj.Id.ToString() == pv.MPList.Split(';')[1].Split(',')[d])
                                                        {
                                                            MpOrDis.Add(pv.MPList.Split(';')[0].Split(',')[d] == "" ? (pv.BPrice / 10 * memberdj.Discount).ToString("0.00") : pv.MPList.Split(';')[0].Split(',')[d]);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A spec without MPList always gets the level discount
                                            // applied to its BPrice.
                                            MpOrDis.Add((pv.BPrice / 10 * memberdj.Discount).ToString("0.00"));
                                        }
                                        // When no level id in MPList matched the member's level,
                                        // the count is unchanged, so the spec still receives the
                                        // level-discount price and the prefix and price lists stay
                                        // the same length.
                                        if (MpOrDis.Count == levelCount)
                                        {
                                            MpOrDis.Add((pv.BPrice / 10 * memberdj.Discount).ToString("0.00"));
                                        }
                                    }
                                    // The k = 0 pass already scans every row, so the result is the
                                    // overall minimum and maximum SPrice. For example, SPrice
                                    // values 50, 80 and 65 give a minimum of 50 and a maximum of
                                    // 80.
                                    for (int k = 0; k < prosList.Count; k++)//到所有的属性值
                                    {
                                        for (int c = 0; c < prosList.Count - k; c++)
                                        {
                                            //取到最小值和最大值
                                            spChangyPriceMax = spChangyPriceMax < prosList[c].SPrice ? prosList[c].SPrice : spChangyPriceMax;
                                            spChangyPriceMin = spChangyPriceMin > prosList[c].SPrice ? prosList[c].SPrice : spChangyPriceMin;
                                        }
                                    }
                                    //全套商品属性值字符拼接
                                    string changePricesS = "";
                                    // Both bounds start from the first non-empty member price,
                                    // taking index 1 when index 0 is empty; the loop below then
                                    // widens them.
                                    decimal bpgzPriceMax = MpOrDis[0] == "" ? Convert.ToDecimal(MpOrDis[1]) : Convert.ToDecimal(MpOrDis[0]);//会员规则最大价
                                    decimal bpgzPriceMin = MpOrDis[0] == "" ? Convert.ToDecimal(MpOrDis[1]) : Convert.ToDecimal(MpOrDis[0]);//会员规则最小价
                                    string MpOrDisValue2 = "";//比例、金钟价组合
                                    string DStandarId = "";
                                    if (MpOrDis.Count > 0)
                                    {
                                        for (int o = 0; o < MpOrDisValue.Count; o++)
                                        {
                                            // Joins prefix and price by position; for example "5:"
                                            // and "90.00" become "5:90.00;".
                                            MpOrDisValue2 = MpOrDisValue2 + MpOrDisValue[o] + MpOrDis[o] + ";";
                                        }
                                        for (int k = 0; k < prosList.Count; k++)
                                        {
                                            changePricesS += prosList[k].StandardValueId + ":" + prosList[k].SPrice + ";";
                                            DStandarId += prosList[k].StandardValueId + ":" + prosList[k].SNember + ";";
                                        }
                                        // Empty strings are skipped, so only real member prices
                                        // shape the range shown as ZongJia.
                                        foreach (string s in MpOrDis)//循环所有的会员比例
                                        {
                                            if (s != "")
                                            {
                                                bpgzPriceMax = Convert.ToDecimal(s) > bpgzPriceMax ? Convert.ToDecimal(s) : bpgzPriceMax;
                                                bpgzPriceMin = Convert.ToDecimal(s) < bpgzPriceMin ? Convert.ToDecimal(s) : bpgzPriceMin;
                                            }
                                        }
                                        valueObj.INeedValue.DStandarId = DStandarId;
                                        // A single price is shown when every spec costs the same;
                                        // otherwise the range is shown as "min-max", e.g.
                                        // "90.00-120.00".
                                        if (bpgzPriceMin == bpgzPriceMax)
                                        {
                                            valueObj.INeedValue.ZongJia = bpgzPriceMin.ToString("0.00");
                                        }
                                        else
                                        {
                                            valueObj.INeedValue.ZongJia = bpgzPriceMin.ToString("0.00") + "-" + bpgzPriceMax.ToString("0.00");
                                        }
                                        // CurrentPrice shows the SPrice range found above, using
                                        // the same single-value-or-range rule.
                                        if (spChangyPriceMax == spChangyPriceMin)
                                        {
                                            valueObj.INeedValue.CurrentPrice = spChangyPriceMin.ToString("0.00");
                                        }
                                        else
                                        {
                                            valueObj.INeedValue.CurrentPrice = spChangyPriceMin.ToString("0.00") + "-" + spChangyPriceMax.ToString("0.00");
                                        }
                                        valueObj.INeedValue.ChangePrices = MpOrDisValue2;
                                        valueObj.INeedValue.ChangePricesS = changePricesS;
                                        valueObj.INeedValue.CurrentPriceName = attrs[0].AttributeName;
                                        // In this branch the member price is labelled with the
                                        // level name, and CurrentPrice keeps the attrs index 0
                                        // label.
                                        valueObj.INeedValue.CurrentName = memberdj.DJName;
                                    }
                                }
                                else
                                {
                                    // With no spec rows, MemberPriceOrDiscount selects the rule. A
                                    // value of 0 applies the level's own discount to MainPrice;
                                    // for example, MainPrice 300 with Discount 9 gives 270.00. A
                                    // value of 1 applies the per-product level discount, and any
                                    // other value uses that record's fixed MemberPrice.
                                    if (product.MemberPriceOrDiscount == 0)
                                    {
                                        if (memberdj != null)
                                        {
                                            // A level whose Discount is 0 leaves CurrentName and
                                            // ZongJia unset in this branch.
                                            if (memberdj.Discount != 0)
                                            {
                                                valueObj.INeedValue.CurrentName = memberdj.DJName;
                                                valueObj.INeedValue.ZongJia = ((product.MainPrice / 10) * memberdj.Discount).ToString("0.00");
                                            }
                                        }
                                        else
                                        {
                                            valueObj.INeedValue.CurrentName = attrs[0].AttributeName;
                                            valueObj.INeedValue.ZongJia = product.MainPrice.ToString();
                                        }
                                        valueObj.INeedValue.CurrentPriceName = attrs[0].AttributeName;
                                        valueObj.INeedValue.CurrentPrice = product.MainPrice.ToString();
                                    }
                                    else
                                    {
                                        if (memberdj != null)
                                        {
                                            valueObj.INeedValue.CurrentName = memberdj.DJName;
                                            // Per-product level pricing is looked up by product Id
                                            // and level Id together, and only when a level was
                                            // found.
                                            SSF_ProPriceForMemberLevel propricefordj = SSF_ProPriceForMemberLevelManager.GetSSF_ProPriceForMemberLevelById(product.Id, memberdj.Id);
                                            if (product.MemberPriceOrDiscount == 1)
                                            {
                                                valueObj.INeedValue.ZongJia = ((product.MainPrice / 10) * propricefordj.Discount).ToString("0.00");
                                            }
                                            else
                                            {
                                                valueObj.INeedValue.ZongJia = propricefordj.MemberPrice.ToString();
                                            }
                                        }
                                        else
                                        {
                                            valueObj.INeedValue.CurrentName = attrs[1].AttributeName;
                                            valueObj.INeedValue.ZongJia = product.MainPrice.ToString();
                                        }
                                        valueObj.INeedValue.CurrentPriceName = attrs[0].AttributeName;
                                        // Under per-product member pricing, CurrentPrice shows
                                        // MartPrice, while the level-discount branch above shows
                                        // MainPrice.
                                        valueObj.INeedValue.CurrentPrice = product.MartPrice.ToString();
                                    }
                                }
                            }
                            else
                            {
                                // This branch runs when GetMemberDJByUserId returns null. The user
                                // sees MainPrice against MartPrice, and when specs exist only the
                                // three per-spec strings are filled in.
                                valueObj.INeedValue.CurrentName = attrs[0].AttributeName;
                                valueObj.INeedValue.ZongJia = product.MainPrice.ToString();
                                valueObj.INeedValue.CurrentPrice = product.MartPrice.ToString();
                                valueObj.INeedValue.CurrentPriceName = attrs[1].AttributeName;
                                if (prosList.Count > 0)//具有产品属性
                                {
                                    decimal spPriceMin = prosList[0].SPrice;//总价格最小值
                                    decimal spPriceMax = prosList[0].SPrice;//总价格最大值
                                    decimal martPriceMin = prosList[0].BPrice;//会员价格最小值
                                    decimal martPriceMax = prosList[0].BPrice;//会员价格最大值
                                    string changePrices = "";
                                    string changePricesS = "";
                                    string DStandarId = "";
                                    for (int k = 0; k < prosList.Count; k++)//到所有的属性值
                                    {
                                        for (int c = 0; c < prosList.Count - k; c++)
                                        {
                                            //取到最小值和最大值
                                            spPriceMax = spPriceMax < prosList[c].SPrice ? prosList[c].SPrice : spPriceMax;
                                            spPriceMin = spPriceMin > prosList[c].SPrice ? prosList[c].SPrice : spPriceMin;
                                            martPriceMax = martPriceMax < prosList[c].BPrice ? prosList[c].BPrice : martPriceMax;
                                            martPriceMin = martPriceMin > prosList[c].BPrice ? prosList[c].BPrice : martPriceMin;
                                        }
                                        // changePrices pairs each spec with BPrice and
                                        // changePricesS with SPrice. For example, id 5 with BPrice
                                        // 90 and SPrice 100 adds "5:90;" and "5:100;".
                                        changePrices += prosList[k].StandardValueId + ":" + prosList[k].BPrice + ";";//价格
                                        changePricesS += prosList[k].StandardValueId + ":" + prosList[k].SPrice + ";";//原价
                                        DStandarId += prosList[k].StandardValueId + ":" + prosList[k].SNember + ";";
                                    }
                                    valueObj.INeedValue.ChangePricesS = changePricesS;
                                    valueObj.INeedValue.DStandarId = DStandarId;
                                    valueObj.INeedValue.ChangePrices = changePrices;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Guest branch. With specs, ZongJia shows the BPrice range and
                        // CurrentPrice shows the SPrice range; for example, BPrice values 90 and
                        // 110 give "90.00-110.00".
                        if (prosList.Count > 0)//具有产品属性
                        {
                            decimal spPriceMin = prosList[0].SPrice;//总价格最小值
                            decimal spPriceMax = prosList[0].SPrice;//总价格最大值
                            decimal martPriceMin = prosList[0].BPrice;//会员价格最小值
                            decimal martPriceMax = prosList[0].BPrice;//会员价格最大值
                            string changePrices = "";
                            string changePricesS = "";
                            string DStandarId = "";
                            for (int i = 0; i < prosList.Count; i++)//到所有的属性值
                            {
                                for (int k = 0; k < prosList.Count - i; k++)
                                {
                                    //取到最小值和最大值
                                    spPriceMax = spPriceMax < prosList[k].SPrice ? prosList[k].SPrice : spPriceMax;
                                    spPriceMin = spPriceMin > prosList[k].SPrice ? prosList[k].SPrice : spPriceMin;
                                    martPriceMax = martPriceMax < prosList[k].BPrice ? prosList[k].BPrice : martPriceMax;
                                    martPriceMin = martPriceMin > prosList[k].BPrice ? prosList[k].BPrice : martPriceMin;
                                }
                                changePrices += prosList[i].StandardValueId + ":" + prosList[i].BPrice + ";";//价格
                                changePricesS += prosList[i].StandardValueId + ":" + prosList[i].SPrice + ";";//原价
                                DStandarId += prosList[i].StandardValueId + ":" + prosList[i].SNember + ";";
                            }
                            valueObj.INeedValue.ChangePricesS = changePricesS;
                            valueObj.INeedValue.DStandarId = DStandarId;
                            valueObj.INeedValue.ChangePrices = changePrices;
                            if (martPriceMax == martPriceMin)
                            {
                                valueObj.INeedValue.ZongJia = martPriceMin.ToString("0.00");
                            }
                            else
                            {
                                valueObj.INeedValue.ZongJia = martPriceMin.ToString("0.00") + "-" + martPriceMax.ToString("0.00");
                            }
                            if (spPriceMax == spPriceMin)
                            {
                                valueObj.INeedValue.CurrentPrice = spPriceMin.ToString("0.00");
                            }
                            else
                            {
                                valueObj.INeedValue.CurrentPrice = spPriceMin.ToString("0.00") + "-" + spPriceMax.ToString("0.00");
                            }
                            valueObj.INeedValue.CurrentName = attrs[0].AttributeName;
                            valueObj.INeedValue.CurrentPriceName = attrs[1].AttributeName;
                        }
                        else
                        {
                            // Without specs the product's own MainPrice and MartPrice are shown,
                            // labelled by attrs index 0 and index 1.
                            valueObj.INeedValue.CurrentName = attrs[0].AttributeName;
                            valueObj.INeedValue.ZongJia = product.MainPrice.ToString();
                            valueObj.INeedValue.CurrentPrice = product.MartPrice.ToString();
                            valueObj.INeedValue.CurrentPriceName = attrs[1].AttributeName;
                        }
                    }
                }
            }
            // From here on an attrs entry with OrderId 1 turns its field on. Any other OrderId
            // puts the inline style "display:none;" into the matching HiddN string so the template
            // hides that row. Index 2 controls the product number.
            if (attrs[2].OrderId == 1)
            {
                valueObj.INeedValue.CurrentProNumber = product.Number;
            }
            else
            {
                valueObj.INeedValue.Hidd2 = "display:none;";
            }
            // The MartPrice label and value are always set, whatever price branch ran; only Hidd1
            // below controls whether they are shown.
            valueObj.INeedValue.CurrentMartPriceName = attrs[1].AttributeName;
            valueObj.INeedValue.CurrentMartPrice = product.MartPrice.ToString();
            //动态属性值品牌
            SSF_Brand brand = SSF_BrandManager.GetSSF_BrandById(product.BrandId);
            if (attrs[3].OrderId == 1)
            {
                //判断有无品牌
                if (brand != null)
                {
                    //判断静态、动态页
                    if (isHtml == "False")
                    {
                        valueObj.INeedValue.CurrentProBrand = "<a href='/Pattern_1/Class/ProBrand.aspx?brandId=" + brand.Id + "'>" + brand.BrandName + "</a>";
                    }
                    else
                    {
                        valueObj.INeedValue.CurrentProBrand = "<a href='/Pattern_1/Class/ProBrand_6_0_" + brand.Id + ".html'>" + brand.BrandName + "</a>";

                    }
                }
                else
                {
                    valueObj.INeedValue.CurrentProBrand = "暂无品牌";
                }
            }
            else
            {
                valueObj.INeedValue.Hidd3 = "display:none;";
            }
            //属性值赠送积分
            if (attrs[4].OrderId == 1)
            {
                valueObj.INeedValue.CurrentProJF = product.JFNum.ToString();
            }
            else
            {
                valueObj.INeedValue.Hidd4 = "display:none;";
            }
            //获取满意度
            if (attrs[6].OrderId == 1)
            {
                // Satisfaction is computed by TemplateUse only when index 6 is enabled.
                valueObj.INeedValue.CurrentProManYi = TemplateUse.GetManYi(product.Id).ToString();
            }
            else
            {
                valueObj.INeedValue.Hidd6 = "display:none;";
            }
            // These four entries only toggle visibility; an empty string leaves the row shown, and
            // no value is set for them here.
            valueObj.INeedValue.Hidd5 = attrs[5].OrderId == 1 ? "" : "display:none;";
            valueObj.INeedValue.Hidd10 = attrs[10].OrderId == 1 ? "" : "display:none;";
            valueObj.INeedValue.Hidd11 = attrs[11].OrderId == 1 ? "" : "display:none;";
            valueObj.INeedValue.Hidd1 = attrs[1].OrderId == 1 ? "" : "display:none;";

            //产品参考价格及原价格是否显示
            SSF_ShowPriceType showPriceType = SSF_ShowPriceTypeManager.GetSSF_ShowPriceTypeById(1);
            valueObj.INeedValue.Mainpricebox = showPriceType.IsShowMainPriceOfDetail == 0 ? "display:none;" : "";
            valueObj.INeedValue.Martpricebox = showPriceType.IsShowMarketPriceOfDetail == 0 ? "display:none;" : "";

            //代码输出一部分
            SSF_Set set = SSF_SetManager.GetSSF_SetById(1);
            if (attrs[9].OrderId == 1)
            {
                // The unit text from set.IsWightType is appended straight after the weight number,
                // with no separator.
                valueObj.INeedValue.Wight = product.ProKg.ToString() + set.IsWightType;
            }
            else
            {
                valueObj.INeedValue.Hidd9 = "display:none;";
            }
            // An IsTrueSN of 0 selects SellNum and any other value selects SellNumF; IsTrueSl
            // chooses between SeeNum and SeeNumF in the same way.
            valueObj.INeedValue.SellNum = set.IsTrueSN == 0 ? product.SellNum.ToString() : product.SellNumF.ToString();
            valueObj.INeedValue.SeeNum = set.IsTrueSl == 0 ? product.SeeNum.ToString() : product.SeeNumF.ToString();
            valueObj.INeedValue.UnitName = product.ProDW;
            //获取产品编号的评论数
            List<SSF_ProReview> list = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(product.Number) as List<SSF_ProReview>;
            valueObj.INeedValue.CommentCn = list.Count.ToString();
            //属性值

            valueObj.INeedValue.ProAttValList = SSF_ProAttributeValueManager.GetAllSSF_ProAttributeValuesByProId(product.Id);
            //附件类型
            List<SSF_ProStandardValue> sProStandardValueList = SSF_ProStandardValueManager.GetAllSSF_ProStandardValuesByProId(product.Id);
            List<string> standardIds = SSF_ProStandardValueManager.GetStandarValueIdStr(sProStandardValueList);
            List<SSF_Standard> standardList = SSF_StandardManager.GetAllSSF_StandardsByProId(product.Id, standardIds);
            valueObj.INeedValue.StandardList = standardList;
            valueObj.INeedValue.StandardValues = SSF_StandardValueManager.GetAllSSF_StandardValuesByProIdAndStandardId(standardIds);//附件属性值    

            //详细参数值
            valueObj.INeedValue.ProDetailParaList = SSF_ProDetailParaValueManager.GetAllSSF_ProDetailParaValuesByProId(product.Id);
            // Returned through its SSF_TempleteGeValue base type, as every method in this class
            // does.
            return valueObj;
        }
        /// <summary>
        /// 替换附件属性值
        /// </summary>
        /// <param name="StandardId"></param>
        /// <param name="standardIdStr"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetStandardValue(int StandardId, string standardIdStr)
        {
            SSF_GetProAttDisValues valueObj = new SSF_GetProAttDisValues();
            // Only StandardValueList is filled; all other page fields keep their defaults.
            valueObj.INeedValue.StandardValueList = SSF_StandardValueManager.GetStandarValueList(StandardId, standardIdStr);
            return valueObj;
        }
        /// <summary>
        /// 获取评价总数
        /// </summary>
        /// <param name="Number"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetPingjiaCount(string Number)
        {
            SSF_GetValue valueObj = new SSF_GetValue();
            // The review count is returned as a string, so templates print it directly.
            valueObj.INeedValue = SSF_ProReviewManager.GetAllSSF_ProReviewByProNumber(Number).Count.ToString();
            return valueObj;
        }
        /// <summary>
        /// 获取参数值
        /// </summary>
        /// <param name="AttributeValueId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetAttVal(int AttributeValueId)
        {
            SSF_GetAttributeValueValues valueObj = new SSF_GetAttributeValueValues();
            valueObj.INeedValue = SSF_AttributeValueManager.GetSSF_AttributeValueById(AttributeValueId);
            return valueObj;
        }
        /// <summary>
        /// 输出其中一个参数值
        /// </summary>
        /// <param name="AttributeId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetAttribute(int AttributeId)
        {
            SSF_GetAttributeValues valueObj = new SSF_GetAttributeValues();
            valueObj.INeedValue = SSF_AttributeManager.GetSSF_AttributeById(AttributeId);
            return valueObj;
        }
        /// <summary>
        /// 销售排行
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetProsalesvolume(int count)
        {
            SSF_GetProductListValue valueObj = new SSF_GetProductListValue();
            // Products from GetProductsByCx(count) pass through GetProStandatChooies before being
            // handed to the template as a list.
            valueObj.INeedValue = TemplateUse.GetProStandatChooies(TemplateUse.GetProductsByCx(count));
            return valueObj;
        }
        /// <summary>
        /// 相关产品推荐
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetSameprorecommend(int classId, int top)
        {
            SSF_GetProductListValue valueObj = new SSF_GetProductListValue();
            // Same wrapping as the sales ranking, but the products come from the given class,
            // limited to top.
            valueObj.INeedValue = TemplateUse.GetProStandatChooies(SSF_ProductManager.GetSSF_ProductsByClassId(classId, top) as List<SSF_Product>);
            return valueObj;
        }
        /// <summary>
        /// 返回详细参数
        /// </summary>
        /// <param name="ProDetailParaId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetDetailPara(int ProDetailParaId)
        {
            SSF_GetProAttDisValues valueObj = new SSF_GetProAttDisValues();
            valueObj.INeedValue.DetailPara = SSF_DetailParaManager.GetSSF_DetailParaById(ProDetailParaId);
            return valueObj;
        }
        /// <summary>
        /// 获取产品栏目地图导航
        /// </summary>
        /// <param name="proName"></param>
        /// <param name="classid"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetProMapPath(string proName, int classid)
        {
            SSF_GetValue valueObj = new SSF_GetValue();
            // The breadcrumb text is built entirely by TemplateUse.GetMapPath from the product
            // name and class id.
            valueObj.INeedValue = TemplateUse.GetMapPath(proName, classid);
            return valueObj;
        }

        /// <summary>
        /// 返回属性或者属性值
        /// </summary>
        /// <param name="AttributeValueId"></param>
        /// <returns></returns>
        public static SSF_TempleteGeValue GetStrongAttVal(string AttributeValueId)
        {
            SSF_GetAttributeValueValues valueObj = new SSF_GetAttributeValueValues();
            // A value without a comma is parsed as one integer id, and Convert.ToInt32 throws on
            // non-numeric text. A value such as "12,15" is passed whole to
            // GetSSF_AttributeMoreValueById.
            valueObj.INeedValue = AttributeValueId.IndexOf(',') == -1 ? SSF_AttributeValueManager.GetSSF_AttributeValueById(Convert.ToInt32(AttributeValueId)) : SSF_AttributeValueManager.GetSSF_AttributeMoreValueById(AttributeValueId); ;
            return valueObj;
        }
    }
}
