/*
 * Chooses one of two PublicParam parsers for a page parameter string and returns the template
 * value it builds. On any failure the error text is written to the current HTTP response, the
 * response is ended, and the exception is rethrown.
 */
using System;
using DALTELIX.Models;
using System.Web;

namespace DALTELIX.TemplateCommon
{
    /// <summary>
    /// 多个参数的路径，辅助方法，值帮助类
    /// </summary>
    public class MasterRoot
    {
        /// <summary>
        /// 判断路径并且返回值
        /// </summary>
        /// <param name="pageParam">参数</param>
        /// <returns></returns>
        public SSF_TempleteGeValue BeforeParamMethod(string pageParam)
        {
            SSF_TempleteGeValue gg = new SSF_TempleteGeValue();
            PublicParam mainPath = new PublicParam();
            try
            {
                // Only the first ';' segment decides the parser. For example "a:1;b" goes to
                // getStringRoot and "a;b:1" goes to getNotSpetial.
                if (pageParam.Split(';')[0].IndexOf(':') == -1)
                    gg = mainPath.getNotSpetial(gg, pageParam);
                else
                    gg = mainPath.getStringRoot(gg, pageParam);
                return gg;
            }
            catch (Exception ex)
            {
                HttpContext.Current.Response.Write(ex.Message);
                HttpContext.Current.Response.End();
                throw;
            }

        }
    }
}
