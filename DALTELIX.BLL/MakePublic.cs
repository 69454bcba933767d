/*
 * Static-page helpers that fetch a template's HTML by style and name, cut the text between two
 * markers out of it, work out a page count and test whether a string is all digits. The methods
 * share no state. GetStr works on the template text that GetModel returns, and GetTotalPage passes
 * straight through to TemplateUse.
 */
using System;
using System.Text.RegularExpressions;
using DALTELIX.BLL;
using DALTELIX.DAL;

namespace DALTELIX.CreateTemplate
{
    /// <summary>
    /// 生成静态页面的公用方法：取模板、截取模板中的区块、分页
    /// </summary>
    public static class MakePublic
    {
        #region 获取模板
        /// <summary>
        /// 获取模板内容
        /// </summary>
        /// <param name="FG">模板风格(SSF_ModelList.Begl)</param>
        /// <param name="ModelName">模板名称</param>
        /// <returns>模板html，没有该模板时为空字符串</returns>
        public static string GetModel(string FG, string ModelName)
        {
            // The template text is the Mtext property of the record the service returns for this
            // style and name.
            return MakePublicService.GetModelTxt(FG, ModelName).Mtext;
        }
        #endregion

        #region 截取区块
        /// <summary>
        /// 截取开始标记与结束标记之间的字符串(不含标记)
        /// </summary>
        /// <param name="str">模板html</param>
        /// <param name="star">开始标记</param>
        /// <param name="end">结束标记</param>
        /// <returns>标记之间的字符串，找不到标记时为"-10-1"</returns>
        public static string GetStr(string str, string star, string end)
        {
            int s = str.IndexOf(star);
            // The end marker is searched for only after the start marker, so an end marker before
            // it is ignored, and a missing start skips the second search. Example: str
            // "a<b>xy</b>", star "<b>", end "</b>" gives s=1 and e=6, and Substring(4, 6-1-3=2)
            // returns "xy".
            int e = s == -1 ? -1 : str.IndexOf(end, s + star.Length);
            if (e == -1)
            {
                // A missing marker of either kind yields this sentinel instead of an exception, so
                // callers compare against it before using the result.
                return "-10-1";
            }
            return str.Substring(s + star.Length, e - s - star.Length);
        }
        #endregion

        #region 获得分页的总页数
        /// <summary>
        /// 获得分页的总页数
        /// </summary>
        /// <param name="totalRecord">总记录数</param>
        /// <param name="showCnt">每页显示记录数</param>
        /// <returns>总页数</returns>
        public static int GetTotalPage(int totalRecord, int showCnt)
        {
            return TemplateUse.GetTotalPage(totalRecord, showCnt);
        }
        #endregion

        #region 判断是否为数字
        /// <summary>
        /// 判断字符串是否全为数字(0-9)
        /// </summary>
        public static bool IsNumberic(string str)
        {
            // At least one digit is required, so an empty string returns false, and only ASCII 0-9
            // count, not other Unicode digits.
            return Regex.IsMatch(str, "^[0-9]+$");
        }
        #endregion
    }
}
