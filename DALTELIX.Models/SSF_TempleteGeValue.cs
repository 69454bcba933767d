namespace DALTELIX.Models
{
    /// <summary>
    /// 模板标签取值的基类,各SSF_Get*Values子类各自带有自己类型的INeedValue
    /// </summary>
    public class SSF_TempleteGeValue
    {
    }
}
