using System.Collections.Generic;
using DALTELIX.Models;
using DALTELIX.TemplateCommon;

/// <summary>
/// 页面参数的校验与出错返回(前台页面的 URL 参数、后台搭配商品的价格)
/// </summary>
public static class Check
{
    /// <summary>
    /// 后台编辑搭配销售时已选的商品
    /// </summary>
    public static List<SSF_Product> proList;

    /// <summary>
    /// 是否为非负整数(不含符号)
    /// </summary>
    public static bool IsInteger(string content)
    {
        return PublicParam.IsInteger(content);
    }

    /// <summary>
    /// 是否为整数部分至多 precision 位、小数至多 scale 位的数
    /// </summary>
    public static bool IsNumberPoint(string content, int precision, int scale)
    {
        return PublicParam.IsNumberPoint(content, precision, scale);
    }

    /// <summary>
    /// 提示 message 并返回 url,返回 0
    /// </summary>
    public static int returnBeforePage(string url, string message)
    {
        return PublicParam.returnBeforePage(message, url);
    }
}
