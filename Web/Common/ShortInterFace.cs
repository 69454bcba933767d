/*
 * Builds short-message texts from templates and produces send results without contacting any
 * server. getContentValue fills a type's placeholders from a list of values, and PValueList fills
 * in the member name. Both getSend overloads store the text in the static contentIm and return
 * "0", which stateValue turns into display text. getTrueFalse and getTelphoneNaN read the on/off
 * switch and the phone number from the managers.
 */
using System.Collections.Generic;
using DALTELIX.BLL;
using DALTELIX.Models;

/// <summary>
/// 短信接口：模板、开关和号码取自数据库(SSF_ShortMessage、SSF_StarState、SSF_Member)。
/// 不连接任何短信服务器，发送一律报告未发送。
/// </summary>
public static class ShortInterFace
{
    /// <summary>
    /// 发送结果：未发送
    /// </summary>
    private const string NotSent = "0";

    /// <summary>
    /// 类型号n的模板中依次由内容列表第1项起填入的占位符
    /// </summary>
    private static readonly Dictionary<int, string[]> keys = new Dictionary<int, string[]>
    {
        { 2, new string[] { "$UserId$", "$AllTitle$" } },
        { 3, new string[] { "$PassWord$" } },
        { 4, new string[] { "$PassWord$" } },
        { 5, new string[] { "$OrderId$", "$Price$" } },
        { 6, new string[] { "$OrderId$", "$Price$" } }
    };

    /// <summary>
    /// 最近一次发送的短信内容
    /// </summary>
    public static string contentIm = "";

    /// <summary>
    /// 某类型短信是否启用(SSF_StarState中该类型号的StarOrder为1)
    /// </summary>
    public static bool getTrueFalse(int type)
    {
        // Any result other than 1 counts as disabled.
        return SSF_StarStateManager.GetExistSSF_StarStatesById(type) == 1;
    }

    /// <summary>
    /// 会员的手机号码，无则为空
    /// </summary>
    public static string getTelphoneNaN(string userid)
    {
        SSF_Member member = SSF_MemberManager.GetSSF_MemberByUserId(userid);
        // A missing member and a null Mobile both give an empty string.
        return member == null || member.Mobile == null ? "" : member.Mobile;
    }

    /// <summary>
    /// 把内容列表第1项起的值填入模板(列表第0项)
    /// </summary>
    public static string getContentValue(List<string> content, int type)
    {
        // Example: for type 5 with ["Order $OrderId$ costs $Price$", "A12", "99.00"], the result
        // is "Order A12 costs 99.00". A type with no entry returns the template unchanged. Extra
        // values are ignored, and missing values leave their placeholders in place. An empty list
        // throws here, and a null template becomes an empty string.
        string text = content[0] ?? "";
        string[] names;
        if (keys.TryGetValue(type, out names))
        {
            for (int i = 0; i < names.Length && i + 1 < content.Count; i++)
            {
                text = text.Replace(names[i], content[i + 1]);
            }
        }
        return text;
    }

    /// <summary>
    /// 填入会员名，得到要发给该会员的短信内容
    /// </summary>
    public static string PValueList(string content, string userid)
    {
        return content.Replace("$UserId$", userid);
    }

    /// <summary>
    /// 发送短信：不连接服务器，记下内容，报告未发送
    /// </summary>
    public static string getSend(string content)
    {
        // contentIm is static and shared by all requests, so it holds the text from whichever send
        // ran last.
        contentIm = content;
        return NotSent;
    }

    /// <summary>
    /// 发送短信：不连接服务器，记下内容，报告未发送
    /// </summary>
    public static string getSend(SSF_ShortMessageParameter model)
    {
        contentIm = model.MessageContent;
        return NotSent;
    }

    /// <summary>
    /// 发送结果的文字
    /// </summary>
    public static string stateValue(string result)
    {
        // Any result other than "0" is returned as it is.
        return result == NotSent ? "未发送" : result;
    }

    /// <summary>
    /// 短信账户余额(条)：不连接服务器，为0
    /// </summary>
    public static string getOnly(SSF_ShortMessageParameter model)
    {
        // The model is not read, and the balance is always "0".
        return "0";
    }
}
