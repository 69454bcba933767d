namespace DALTELIX.BLL
{
    /// <summary>
    /// 静态页面开关（网站设置页 ManageSet 调用）。是否静态由 SSF_Config.IsHtml 决定，
    /// 由调用方保存；静态页是生成页面写出的 .html 文件，站点按原样提供，这里不需另行改写地址。
    /// </summary>
    public static class SSF_UrlRewrite
    {
        /// <summary>
        /// 开启静态页面
        /// </summary>
        public static void startStatic()
        {
        }

        /// <summary>
        /// 关闭静态页面
        /// </summary>
        public static void staticDelMethod()
        {
        }
    }
}
