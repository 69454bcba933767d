namespace DALTELIX.WEB
{
    /// <summary>
    /// 页面标题后缀与页面附加脚本
    /// </summary>
    public static class CopyrightUpdate
    {
        /// <summary>
        /// 附加在页面标题之后的文字
        /// </summary>
        public static string copyright = string.Empty;

        /// <summary>
        /// 附加在页面之后的脚本(自带标签，原样输出)
        /// </summary>
        public static string PageASK = string.Empty;
    }
}
