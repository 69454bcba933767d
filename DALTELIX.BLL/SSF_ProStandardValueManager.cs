/*
 * Business logic for a product's specification rows (SSF_ProStandardValue). Most methods forward
 * to SSF_ProStandardValueService, while the rest read two packed string fields and turn rows into
 * HTML markup. StandardValueId holds comma-separated standard value ids. MPList holds two comma
 * lists split by ';': values first and SSF_MemberDJ ids second, matched by position.
 * GetThisStandarValue and GetThisStandarValues build the spec grid in two layouts, resolving each
 * id through SSF_StandardValueManager and, for headers, SSF_StandardManager, with one lookup per
 * id. Header columns always come from the first row, so all rows are expected to share the same
 * standards.
 */
using System;
using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.DAL;
namespace DALTELIX.BLL
{
    /// <summary>
    ///SSF_ProStandardValueManager 的摘要说明
    /// </summary>
    public static class SSF_ProStandardValueManager
    {

        /// <summary>
        /// 添加新的SSF_ProStandardValue
        /// </summary>
        public static SSF_ProStandardValue AddSSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            return SSF_ProStandardValueService.AddSSF_ProStandardValue(sSF_ProStandardValue);
        }

        /// <summary>
        /// 删除一个SSF_ProStandardValue
        /// </summary>
        public static void DeleteSSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            SSF_ProStandardValueService.DeleteSSF_ProStandardValue(sSF_ProStandardValue);
        }

        /// <summary>
        /// 根据SSF_ProStandardValue的ID删除
        /// </summary>
        /// <param name="id"></param>
        public static void DeleteSSF_ProStandardValueById(int id)
        {
            SSF_ProStandardValueService.DeleteSSF_ProStandardValueById(id);
        }
        
        /// <summary>
        /// 更新一个SSF_ProStandardValue
        /// </summary>
        public static void ModifySSF_ProStandardValue(SSF_ProStandardValue sSF_ProStandardValue)
        {
            SSF_ProStandardValueService.ModifySSF_ProStandardValue(sSF_ProStandardValue);
        }
        
        public static IList<SSF_ProStandardValue> GetAllSSF_ProStandardValues()
        {
            return SSF_ProStandardValueService.GetAllSSF_ProStandardValues();
        }
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static SSF_ProStandardValue GetSSF_ProStandardValueById(int id)
        {
            return SSF_ProStandardValueService.GetSSF_ProStandardValueById(id);
        }

        /// <summary>
        /// 获取产品Id获取对应所有的规格属性值
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_ProStandardValue> GetAllSSF_ProStandardValuesByProId(int proId)
        {
            return SSF_ProStandardValueService.GetAllSSF_ProStandardValuesByProId(proId);
        }
        /// <summary>
        /// Collects the distinct non-empty ids from every row's StandardValueId in first-seen
        /// order, so rows "3,5" and "5,7" give ["3", "5", "7"]. An empty input list gives an empty
        /// result.
        /// </summary>
        public static List<string> GetStandarValueIdStr(List<SSF_ProStandardValue> proStandardValueList)
        {
            List<string> valueIdList = new List<string>();
            foreach (SSF_ProStandardValue P in proStandardValueList)
            {
                // The appended comma only adds an empty final part, which the check below skips.
                string[] aa = (P.StandardValueId + ",").Split(',');
                for (int j = 0; j < aa.Length; j++)
                {
                    if (aa[j] != "")
                    {
                        // The duplicate test uses the trimmed id, but the untrimmed text is what
                        // gets stored.
                        if (!valueIdList.Contains(aa[j].Trim()))
                        {
                            valueIdList.Add(aa[j]);
                        }
                    }
                }
            }
            return valueIdList;
        }

        public static void DeleteSSF_ProStandardValueByProId(int ProId)
        {
            SSF_ProStandardValueService.DeleteSSF_ProStandardValueByProId(ProId);
        }
        /// <summary>
        /// 获取会员对应该规格最高折扣价
        /// </summary>
        /// <param name="prostandardList">选中某规格对应产品Price记录集合</param>
        /// <param name="mpa">所得会员类型折扣价字符串</param>
        public static string GetThisStandarValue(List<SSF_ProStandardValue> prostandardList,out string mpa)
        {
            // mpa stays empty unless at least one row has both standard value ids and an MPList
            // containing ';'.
            mpa = "";
            string _standerNameTitle = "";
            #region 标题
            // The list must not be empty, since the first row is read without a check; only that
            // row's ids produce the header names.
            if (prostandardList[0].StandardValueId != "")
            {
                // This writes back to the caller's first row object, so its StandardValueId keeps
                // the extra comma after the call.
                prostandardList[0].StandardValueId = prostandardList[0].StandardValueId + ",";
                if (prostandardList[0].StandardValueId.IndexOf(',') != -1)
                {
                    for (int j = 0; j < prostandardList[0].StandardValueId.Split(',').Length; j++)
                    {
                        if (prostandardList[0].StandardValueId.Split(',')[j] != "")
                        {
                            // Each id resolves to its standard value, then to the standard that
                            // owns it, whose name becomes one header cell; a first row with ids
                            // "3,5" yields two cells. Ids must parse as integers, or
                            // Convert.ToInt32 throws.
                            _standerNameTitle += "<div class='line31'>" + SSF_StandardManager.GetSSF_StandardById(SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[0].StandardValueId.Split(',')[j])).StandardId).StandardName + "</div>";
                        }
                    }
                }
                else
                {
                    _standerNameTitle = "<div class='line31'>" + SSF_StandardManager.GetSSF_StandardById(SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[0].StandardValueId)).StandardId).StandardName + "</div>";
                }
            }
            #endregion
            #region 获取各属性值
            string hh = "";
            string guige = "";
            string shangcheng = "";
            string shichang = "";
            string huiyuan = "";
            string zhong = "";
            string kucun = "";
            string caozuo = "";
            string rnamediv = "";
            // Each pass adds one cell to every column string, so the result is laid out column by
            // column: each column div holds its label, then one cell per row in list order.
            for (int j = 0; j < prostandardList.Count; j++)
            {
                hh += "<div class='line2'><input name='' value='" + prostandardList[j].SNember + "' type='text'  size='8'/></div>";
                // A row with no standard value ids gets no spec cells and skips its MPList
                // entirely, yet still gets price, weight and stock cells below, so the spec column
                // can hold fewer cells than the others.
                if (prostandardList[j].StandardValueId != "")
                {
                    string standervaluediv = "";
                    string _StandardValue = prostandardList[j].StandardValueId + ",";
                    if (_StandardValue.IndexOf(',') != -1)
                    {
                        string _standerNamediv = "";
                        for (int j3 = 0; j3 < prostandardList[j].StandardValueId.Split(',').Length; j3++)
                        {
                            if (prostandardList[j].StandardValueId.Split(',')[j3] != "")
                            {
                                standervaluediv = "" + SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[j].StandardValueId.Split(',')[j3])).StandardValue + "";
                                // Values containing "/Files/" are treated as image paths and shown
                                // as 30-pixel images; anything else is shown as text.
                                _standerNamediv += "<div class='line31'>" + ((standervaluediv.IndexOf("/Files/") == -1) ? "<div style='width:100%; height:30px; text-align:center; '>" + standervaluediv + "</div>" : "<img alt='imageOnly' src='" + standervaluediv + "' width='30px' height='30px'/>") + "</div>";
                            }
                        }
                        // All value cells of one row are grouped into a single line5 div.
                        _standerNamediv = "<div class='line5'>" + _standerNamediv + "</div>";
                        guige += _standerNamediv;
                    }
                    else
                    {
                        standervaluediv = SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[j].StandardValueId)).StandardValue;
                        guige = guige + "<div class='line5'><div class='line31'>" +
                            ((standervaluediv.IndexOf("/Files/") == -1) ? "<div style='width:100%; height:30px; text-align:center; '>" + standervaluediv + "</div>" : "<img alt='imageOnly' src='" + standervaluediv + "' width='30px' height='30px'/>") +
                            "</div></div>";
                    }

                    //{(2,0.20);(3,0.30);
                    if (prostandardList[j].MPList != "" && prostandardList[j].MPList != null)
                    {
                        //从有价值的开始循环
                        if (prostandardList[j].MPList.IndexOf(';') != -1)
                        {
                            // Pads the value list with empty entries until it has as many entries
                            // as the id list, so "0.2;2,3" becomes "0.2,;2,3". A value list that
                            // is already as long or longer is left alone, and only the first two
                            // ';' parts are used.
                            string allwei = prostandardList[j].MPList.Split(';')[0];
                            for (int i = 0; i < prostandardList[j].MPList.Split(';')[1].Split(',').Length - prostandardList[j].MPList.Split(';')[0].Split(',').Length; i++)
                            {
                                allwei += ",";
                            }
                            // The padded form is written back to the caller's row, so MPList
                            // changes whenever its value list was short.
                            prostandardList[j].MPList = allwei + ";" + prostandardList[j].MPList.Split(';')[1];
                            //取到会员类型字符；
                            string rnamestringId = "";
                            for (int i = 0; i < prostandardList[j].MPList.Split(';')[1].Split(',').Length; i++)
                            {
                                // Keeps the value at the same position only when its member level
                                // id is found, so "0.2,0.3;2,9" with only level 2 existing gives
                                // "0.2,". Every id must parse as an integer.
                                if (SSF_MemberDJManager.GetSSF_MemberDJById(Convert.ToInt32(prostandardList[j].MPList.Split(';')[1].Split(',')[i])) != null)
                                {
                                    rnamestringId = rnamestringId + prostandardList[j].MPList.Split(';')[0].Split(',')[i] + ",";
                                }
                               
                            }
                            // Adds one entry per row: "rname", the row index, a colon, the kept
                            // values and ';', for example "rname1:0.2,0.3,;".
                            rnamediv = rnamediv + "rname"+j+":" + rnamestringId + ";";
                        }
                    }
                    // mpa is reassigned to the whole accumulated string each time, so after the
                    // loop it holds the entries for all rows.
                    mpa = rnamediv;
                }

                shangcheng = shangcheng + "<div class='line10'><input name='' value='" + prostandardList[j].BPrice + "' type='text'  size='8'/></div>";
                shichang = shichang + "<div class='line10'><input name='' value='" + prostandardList[j].SPrice + "' type='text'  size='8'/></div>";
                // The member price cell is only a button labelled 会员价格 (member price); the
                // per-level values reach the caller through mpa.
                huiyuan = huiyuan + "<div class='line10'><input name='' value='会员价格' type='button'  size='8'/></div>";
                zhong = zhong + "<div class='line10'><input name='' value='" + prostandardList[j].OWeight + "' type='text'  size='8'/></div>";
                kucun = kucun + "<div class='line10'><input name='' value='" + prostandardList[j].Stock + "' type='text'  size='8'/></div>";
                caozuo = caozuo + "<div class='line10'><input name='' value='删除' type='button'  size='8'/></div>";

            }
            #endregion
            // Columns appear in a fixed order: 货号 (item number), the spec header and values, store
            // price, market price, member price settings, weight, stock, and a column of delete
            // buttons.
            return ""
                                + "<div class='web'>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>货号</div>"
                                            + hh
                                    + "</div>"
                                    + "<div class='line11'>"
                                           + "<div class='line5'>" + _standerNameTitle + "</div>"
                                            + guige
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>商城价格</div>"
                                            + shangcheng
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>市场价格</div>"
                                            + shichang
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>会员价格设置</div>"
                                            + huiyuan
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>重量</div>"
                                            + zhong
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>库存数量</div>"
                                            + kucun
                                    + "</div>"
                                    + "<div class='line'>"
                                        + "<div class='line12'>操作</div>"
                                            + caozuo
                                    + "</div>"
                                + "</div>";
        }

        /// <summary>
        /// 获取对应的规格标准产品
        /// </summary>
        /// <param name="proid"></param>
        /// <returns></returns>
        public static string GetThisStandarValues(int proid)
        {
            string _standerNameTitle = "";
            string prodiv = "";
            // Rows are loaded here by product id, unlike GetThisStandarValue, which renders
            // whatever list it is given.
            IList<SSF_ProStandardValue> prostandardList = SSF_ProStandardValueService.GetAllSSF_ProStandardValuesByProId(proid);
           
            for (int i = 0; i < prostandardList.Count; i++)
            {
                string valueList="";
                for (int j = 0; j < prostandardList[i].StandardValueId.Split(',').Length; j++)
                {

                    // Only the first row contributes header cells, each tagged with its StandardId
                    // in the info attribute.
                    if (i == 0)
                    {
                        if (prostandardList[i].StandardValueId.Split(',')[j] != "")
                        {
                            int StandardId = SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[i].StandardValueId.Split(',')[j])).StandardId;
                            _standerNameTitle += @"<td class=""gg_res_div"" info=""" + StandardId + @""">" + SSF_StandardManager.GetSSF_StandardById(StandardId).StandardName + @"</td>";
                        }
                    }
                   
                    // Empty parts, such as those left by a trailing comma, are skipped before the
                    // id is parsed.
                    if (prostandardList[i].StandardValueId.Split(',')[j] == "") continue;
                    string standerValue = SSF_StandardValueManager.GetSSF_StandardValueById(Convert.ToInt32(prostandardList[i].StandardValueId.Split(',')[j])).StandardValue;
                
                        // Each value cell carries its value id in valueId; values containing
                        // "/Files/" become 30×30 images.
                        valueList += @"<td class=""gg_res_div"" valueId=""" + prostandardList[i].StandardValueId.Split(',')[j] +@""" >" + ((standerValue.IndexOf("/Files/") == -1) ? (standerValue) : (@"<IMG src=""" + standerValue + @""" width=""30"" height=""30"">")) + "</td>";
                   
                }
                
                    // A row begins with the SNember input, then its value cells, then the store
                    // and market price inputs, both tagged member_Price_Num="price".
                    prodiv += "<tr><td class=\"gg_res_div\"><input class=\"gg_nz\" name=\"\" type=\"text\" value=\"" + prostandardList[i].SNember + "\" /></td>"
                        + valueList
                        + "<td class=\"gg_res_divo\"><input class=\"gg_nz\" name=\"\" member_Price_Num=\"price\" type=\"text\" value=\"" + prostandardList[i].BPrice + "\"/></td><td class=\"gg_res_divo\"><input class=\"gg_nz\" name=\"\" member_Price_Num=\"price\" type=\"text\" value=\"" + prostandardList[i].SPrice + "\"/></td>"
                        ;
                
                //根据会员类型得到对应的会员组
                string MidState = "";
                // MidState is filled only when MPList is non-empty and contains ';'; otherwise the
                // member price button gets no extra attribute.
                if (prostandardList[i].MPList != "" && prostandardList[i].MPList != null && prostandardList[i].MPList.IndexOf(';') != -1)
                {
                    //从有价值的开始循环
                    for (int j = 0; j < prostandardList[i].MPList.Split(';')[0].Split(',').Length && j < prostandardList[i].MPList.Split(';')[1].Split(',').Length; j++)
                    {
                        if (prostandardList[i].MPList.Split(';')[0].Split(',')[j] != "")
                        {
                            MidState = MidState + prostandardList[i].MPList.Split(';')[0].Split(',')[j] + ":" + prostandardList[i].MPList.Split(';')[1].Split(',')[j] + ";";
                        }
                    }
                    // The pairs are placed into the input tag as raw attribute text
                    // thisBaseMessage=..., without quotes.
                    MidState = "thisBaseMessage=" + MidState;
                }
                // The member price button uses the row's SNember as member_Price_Num; after it
                // come the weight (KG), stock (Count) and delete button cells.
                prodiv += "<td class=\"gg_res_divo\"><input class=\"member_price\" member_Price_Num=\"" + prostandardList[i].SNember + "\" operatorName=\"MLVP\" name=\"\" " + MidState + " value=\"\" type=\"button\" /></td><td class=\"gg_res_divo\"><input class=\"gg_nz\" name=\"\"  member_Price_Num=\"KG\" type=\"text\" value=\"" + prostandardList[i].OWeight + "\"/></td><td class=\"gg_res_divo\"><input class=\"gg_nz\" name=\"\" member_Price_Num=\"Count\" type=\"text\" value=\"" + prostandardList[i].Stock + "\" /></td><td class=\"gg_res_divo\"><input name=\"\" class=\"gg_res_del\" type=\"button\" value=\"\" operatorName=\"del\" /></td></tr>";
                
            }
            // Returns an empty string when no header cell was made. That happens when the product
            // has no rows, or when its first row has no ids, even if later rows do.
            return _standerNameTitle == "" ? "" : ("<div class=\"title_boxo\" ><table  class=\"gg_res\" align=\"center\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\"><tr><td class=\"gg_res_div\">货号</td>" + _standerNameTitle + "<td class=\"gg_res_divo\">商城价格</td><td class=\"gg_res_divo\">市场价格</td><td class=\"gg_res_divo\">会员价格设置</td><td class=\"gg_res_divo\">重量</td><td class=\"gg_res_divo\">库存数量</td><td class=\"gg_res_divo\">操作</td></tr>" + prodiv + "</table><div class=\"clear\"></div>");
        }
        #region ExtendMethod

        public static SSF_ProStandardValue GetSSF_ProStandardValueByProIdAndStandarValue(int ProId,string StandarValueIds)
        {
            // StandarValueIds is passed as given, so its format must match what the service stores
            // in StandardValueId.
            return SSF_ProStandardValueService.GetSSF_ProStandardValueByProIdAndStandarValue(ProId, StandarValueIds);
        }

        public static SSF_Product GetSSF_ProStandardChooise(int ProId)
        {
            // Although it comes from the spec service, this returns an SSF_Product for the product
            // id.
            return SSF_ProStandardValueService.GetSSF_ProStandardChooise(ProId);
        }

        /// <summary>
        /// 获取产品Id获取对应所有的规格属性值-库存大于0
        /// </summary>
        /// <param name="proId"></param>
        /// <returns></returns>
        public static List<SSF_ProStandardValue> GetAllSSF_ProStandardValuesByProId_NollStock(int proId)
        {
            return SSF_ProStandardValueService.GetAllSSF_ProStandardValuesByProId_NollStock(proId);
        }

        #endregion
    }
}
