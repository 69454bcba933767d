/*
 * Holds one print record: an integer id plus a name and a style string, each a plain get/set
 * property over a private field with no checks. Both strings start as null, not empty, because
 * their fields have no initializer.
 */
namespace DALTELIX.Models
{
    public class PrintEntity
    {
        private int id;
        /// <summary>
        /// Id索引
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string fName;
        /// <summary>
        /// 打印名称
        /// </summary>
        public string FName
        {
            get { return fName; }
            set { fName = value; }
        }

        private string fstyle;
        /// <summary>
        /// 打印样式
        /// </summary>
        public string Fstyle
        {
            get { return fstyle; }
            set { fstyle = value; }
        }

    }
}
