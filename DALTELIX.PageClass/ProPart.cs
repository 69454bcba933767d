/*
 * Builds, for one product type id, the HTML for the product form's attribute inputs followed by
 * its specification picker. Attributes come from SSF_AttributeManager and their values from
 * SSF_AttributeValueManager; specifications come from SSF_StandardManager and their values from a
 * single list-based call to SSF_StandardValueManager. The two parts are always joined by the
 * marker @#@, so the result contains it even when the type has no specifications.
 */
using System;
using System.Web;
using System.Collections.Generic;
using DALTELIX.BLL;

namespace DALTELIX.PageClass
{
    /// <summary>
    /// 商品类型管理页面-用来连接后台
    /// </summary>
    public static class ProPart
    {
        /// <summary>
        /// 获取分类属性列表
        /// </summary>
        /// <param name="id">分类ID</param>
        /// <returns>分类属性列表</returns>
        public static string GetKindAttrbute(int id)
        {
            string mystr="";
            // The loop index i names the inputs, so posted fields are ddlAttr0, Long1 and so on by
            // position in this list rather than by attribute id.
            IList<DALTELIX.Models.SSF_Attribute> a =SSF_AttributeManager.GetGetSSF_AttributesByType(id);
            string strreturn = "";
            for (int i = 0; i < a.Count; i++)
            {

                // strreturn is reset for each attribute and carries the attribute id in an
                // AttributeId attribute on the title div.
                strreturn = "<div class=\"title_box\"><div class=\"box_leftno\"><div class=\"box_left_nomargin\" AttributeId=\"" + a[i].Id + "\">" + a[i].AttributeName + "：</div><div class=\"box_left_rcon\">";
                // IsMoreChios 1 renders one drop-down with a 0-valued placeholder option; any
                // other value renders one checkbox per value, all sharing the name Long plus i so
                // several can be posted together.
                if (a[i].IsMoreChios == 1)
                {

                    strreturn += "<select class=\"nr_zt\"  name=\"ddlAttr" + i + "\"><option value=\"0\" selected=\"selected\">--请选择属性--</option>";
                    string strChosall = "";
                    foreach (DALTELIX.Models.SSF_AttributeValue c in SSF_AttributeValueManager.GetSSF_AttributeValuesByAttId(a[i].Id))
                    {
                        strChosall += "<option  value=\"" + c.Id + "\">" + c.AttributeValue + "</option>";
                    }
                    mystr += (strreturn + strChosall + "</select></div></div><div class=\"box_right\"></div><div class=\"clear\"></div></div>");
                }
                else
                {
                    string strChosall = "";
                    var lisr = SSF_AttributeValueManager.GetSSF_AttributeValuesByAttId(a[i].Id);
                    for (int j = 0; j < lisr.Count; j++)
                    {
                        strChosall += "<div class=\"box_left_rconad\"><span class=\"sj\"><input type=\"checkbox\" name=\"Long" + i + "\" value=\"" + lisr[j].Id + "\"></span>" + lisr[j].AttributeValue + "</div>";
                    }
                    mystr += (strreturn + strChosall + "&nbsp;<div class=\"clear\"></div></div></div><div class=\"box_right\"></div><div class=\"clear\"></div></div>");
                }
            }

            #region  规格相关
            var st = SSF_StandardManager.GetSSF_StandardsByType(id);
            string strS = "";
            // The separator comes before the specification markup, so with no specifications the
            // result ends with @#@.
            string strreturn2 = "@#@";
            if (st.Count > 0)
            {
                strreturn2 +="<div class=\"addgg_bc\"><div class=\"addgg_bc_t\">请选择规格</div><div class=\"addgg_srcoll\">";
                for (int i = 0; i < st.Count; i++)
                {
                    // strS collects the ids as a comma list, e.g. ids 3 and 7 give "3,7,", and the
                    // trailing comma is cut before the value lookup.
                    strS += st[i].Id + ",";
                    strreturn2 += "<div class=\"addgg_bc_tdiv\" titleId=\"" + st[i].Id + "\"><input class=\"gg_inp\" name=\"\" type=\"checkbox\"  value=\"" + st[i].Id + "\" /><span>" + st[i].StandardName + "</span></div>";
                }
                strreturn2 += "</div></div>";
            }
            string strreturn24 = "";
            if (strS != "")
            {
                var stl = SSF_StandardValueManager.GetSSF_StandardValueByThisIdList(strS.Substring(0, strS.Length - 1));
                if (stl.Count > 0)
                {
                    strreturn24 += " <div class=\"addgg_sc\"><div class=\"addgg_bc_t\">请选择规格值</div><div class=\"addgg_srcoll_p\">";
                    for (int i = 0; i < stl.Count; i++)
                    {
                        // A value containing /Files/StandarPic/ is treated as an image path and
                        // shown as a 30-pixel picture, anything else as text; both carry valueId
                        // and parentId so a chosen value can be tied back to its specification.
                        if (stl[i].StandardValue.IndexOf("/Files/StandarPic/") == -1)
                        {
                            strreturn24 += "<div class=\"addgg_word\" valueId=\"" + stl[i].Id + "\" standar_Value=\"SV\"  parentId=\"" + stl[i].StandardId + "\">" + stl[i].StandardValue + "</div>";
                        }
                        else
                        {
                            strreturn24 += "<div class=\"addgg_pic\" parentId=\"" + stl[i].StandardId + "\" standar_Value=\"SV\" valueId=\"" + stl[i].Id + "\"><img src=\"" + stl[i].StandardValue + "\" width=\"30px\" height=\"30px\"></div>";
                        }
                    }
                    strreturn24 += "</div></div>";
                }
            }
            strreturn2 += strreturn24;
            // The generate button is added only when at least one specification value was found.
            strreturn2 += (strreturn24 != "" ? "<div class=\"clear\"></div><div style=\" margin-top:15px; margin-top:0px\\9; *margin-top:0px;\"><input id=\"create_standar\" name=\"\" value=\"\" class=\"gg_tadd\" type=\"button\" /></div>" : "");
            #endregion
            mystr += strreturn2;
            return mystr;
            
        }

    }
}
