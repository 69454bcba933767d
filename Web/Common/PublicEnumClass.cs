/// <summary>
/// 前台页面比较设置值时用的常量
/// </summary>
public static class PublicEnumClass
{
    /// <summary>
    /// 是否生成静态页(SSF_Config.IsHtml)
    /// </summary>
    public static class is_html
    {
        /// <summary>
        /// 不生成,页面以 .aspx 访问
        /// </summary>
        public const int no = 0;
    }
}
