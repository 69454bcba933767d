using System.IO;
using NVelocity;
using NVelocity.App;

/// <summary>
/// 模板输出:把模板文本(PublicMethodClass.GetModelBorder、RHFSHead 取出的)交给 NVelocity 按上下文生成 HTML
/// </summary>
public static class NVelocityEncapsulation
{
    /// <summary>
    /// 按上下文渲染模板文本,返回生成的 HTML
    /// </summary>
    /// <param name="template">模板文本(模板里的 #parse 区块已由 PublicMethodClass 展开)</param>
    /// <param name="context">模板上下文</param>
    public static string writerThisPage(string template, VelocityContext context)
    {
        VelocityEngine engine = new VelocityEngine();
        engine.Init();
        StringWriter writer = new StringWriter();
        engine.Evaluate(context, writer, "HTMLModel", template);
        return writer.ToString();
    }
}
