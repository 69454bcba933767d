/*
 * Holds one first-level category; FristClass starts as a new SSF_ProClass, so it is non-null
 * unless null is assigned.
 */
namespace DALTELIX.Models
{
    /// <summary>
    /// 首页分类列表中的一项(一级分类)
    /// </summary>
    public class SSF_TestClassD
    {
        /// <summary>
        /// 一级分类
        /// </summary>
        public SSF_ProClass FristClass
        {
            get { return fristClass; }
            set { fristClass = value; }
        }
        private SSF_ProClass fristClass = new SSF_ProClass();
    }
}
