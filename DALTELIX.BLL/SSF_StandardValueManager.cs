/*
 * Business-layer access to standard values: the values that belong to a standard and are
 * referenced by id from product data. Most methods forward to SSF_StandardValueService. Two add
 * their own logic: GetSSF_StandardValListByStr splits a comma-separated id string and loads each
 * id through GetSSF_StandardValueById, and GetCheckUseState wraps the id in commas before asking
 * the service. Several methods take or return comma-joined id strings, so their inputs must be
 * plain integers separated by commas.
 */
using System;
using System.Collections.Generic;
using DALTELIX.DAL;
using DALTELIX.Models;

namespace DALTELIX.BLL
{
    public static class SSF_StandardValueManager
    {
        /// <summary>
        /// 添加SSF_StandardValue
        /// </summary>
        /// <param name="sSF_StandardValue"></param>
        public static SSF_StandardValue AddSSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            // Returns the object the service hands back after the insert.
            return SSF_StandardValueService.AddSSF_StandardValue(sSF_StandardValue);
        }

        /// <summary>
        /// 删除SSF_StandardValue
        /// </summary>
        /// <param name="sSF_StandardValue"></param>
        public static void DeleteSSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            SSF_StandardValueService.DeleteSSF_StandardValue(sSF_StandardValue);
        }

        /// <summary>
        /// 删除SSF_StandardValue
        /// </summary>
        /// <param name="id"></param>
        public static int DeleteSSF_StandardValueById(int id)
        {
            // Passes on the service's int result for the id-based delete.
            return SSF_StandardValueService.DeleteSSF_StandardValueById(id);
        }

        /// <summary>
        /// 修改SSF_StandardValue
        /// </summary>
        /// <param name="sSF_StandardValue"></param>
        public static void ModifySSF_StandardValue(SSF_StandardValue sSF_StandardValue)
        {
            SSF_StandardValueService.ModifySSF_StandardValue(sSF_StandardValue);
        }

        /// <summary>
        /// 获取所有SSF_StandardValues
        /// </summary>
        /// <returns></returns>
        public static IList<SSF_StandardValue> GetAllSSF_StandardValues()
        {
            return SSF_StandardValueService.GetAllSSF_StandardValues();
        }

        /// <summary>
        /// 根据id获取单个SSF_StandardValue
        /// </summary>
        /// <returns></returns>
        public static SSF_StandardValue GetSSF_StandardValueById(int id)
        {
            return SSF_StandardValueService.GetSSF_StandardValueById(id);
        }

        public static IList<SSF_StandardValue> GetSSF_StandardValueBySid(int sid)
        {
            // Returns every value stored under one standard id.
            return SSF_StandardValueService.GetSSF_StandardValueBySid(sid);
        }

        public static string GetAllSSF_StandardValuesByProIdAndStandardId(List<string> standardIdList)
        {
            // Joins the answer into a single string; the standard id list is forwarded as given.
            return SSF_StandardValueService.GetAllSSF_StandardValuesByProIdAndStandardId(standardIdList);
        }

        /// <summary>
        /// 根据分类ID和规格IDstr返回规格值集合
        /// </summary>
        /// <param name="StandardId"></param>
        /// <param name="standardIdStr"></param>
        /// <returns></returns>
        public static List<SSF_StandardValue> GetStandarValueList(int StandardId, string standardIdStr)
        {
            // Takes a single id plus an id string and forwards both unchanged.
            return SSF_StandardValueService.GetStandarValueList(StandardId, standardIdStr);
        }

        /// <summary>
        /// 根据规格值字符串获取对应的实体集合
        /// </summary>
        /// <param name="ProStandardValueStr"></param>
        /// <returns></returns>
        public static List<SSF_StandardValue> GetSSF_StandardValListByStr(string ProStandardValueStr)
        {
            // Starts empty, so an empty or null input returns an empty list, not null.
            List<SSF_StandardValue> list = new List<SSF_StandardValue>();
            // The added comma means even "" or null gives at least one piece; for example "3,7"
            // becomes "3,7," and splits into "3", "7" and "".
            string[] idstr = (ProStandardValueStr + ",").Split(',');
            if (idstr.Length > 0)
            {
                // Pieces are loaded in the order they appear, so the list keeps the string's order
                // and keeps duplicates such as "3,3".
                foreach (string ssfv in idstr)
                {
                    // Skips empty pieces, such as the trailing one added above or those from
                    // doubled commas like "3,,7".
                    if (ssfv != "")
                    {
                        // int.Parse throws FormatException on a piece with spaces or non-digits,
                        // and each id costs one service call.
                        list.Add(GetSSF_StandardValueById(int.Parse(ssfv)));
                    }
                }
            }
            return list;
        }

        public static string GetSSF_StandardValueByThisStr(string itemTemp)
        {
            return SSF_StandardValueService.GetSSF_StandardValueByThisStr(itemTemp);
        }

        public static string GetSSF_StandardValueByThisStrs(string itemTemp)
        {
            return SSF_StandardValueService.GetSSF_StandardValueByThisStrs(itemTemp);
        }

        public static bool GetCheckUseState(string svalueId)
        {
            // The id is framed by commas before it goes to the service, for example "5" becomes
            // ",5,".
            return SSF_StandardValueService.GetCheckUseState("," + svalueId + ",");
        }

        /// <summary>
        /// 根据规格str获取对应的规格值集合
        /// </summary>
        /// <param name="stanIdList"></param>
        /// <returns></returns>
        public static List<SSF_StandardValue> GetSSF_StandardValueByThisIdList(string stanIdList)
        {
            // Forwards the id string unchanged; its expected format is set by the service.
            return SSF_StandardValueService.GetSSF_StandardValueByThisIdList(stanIdList);
        }

        public static int getIsDel(string id)
        {
            // Takes the id as a string and returns the service's int.
            return SSF_StandardValueService.getIsDel(id);
        }

        public static int getIsDelSptial(string id)
        {
            // Same shape as getIsDel but calls a separate service method.
            return SSF_StandardValueService.getIsDelSptial(id);
        }
        public static int DeleteSSF_StandardValueByStanId(int id)
        {
            // Deletes by standard id, so every value under that standard is in scope.
            return SSF_StandardValueService.DeleteSSF_StandardValueByStanId(id);
        }

        public static int DeleteSSF_StandardValueByIdList(int PId, string idlist)
        {
            // PId and the id list are passed through unchanged to the service.
            return SSF_StandardValueService.DeleteSSF_StandardValueByIdList(PId, idlist);
        }
    }
}
