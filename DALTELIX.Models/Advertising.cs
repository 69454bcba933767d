/*
 * Holds one advertisement record as a plain mutable entity. Each property reads and writes its own
 * private backing field, with no validation or logic linking one field to another.
 */
namespace DALTELIX.Models
{
	/// <summary>
	/// 广告业务实体类
	/// </summary>
	public class Advertising
	{
        /// <summary>
        /// 广告编号
        /// </summary>
        public int Id 
		{
			get{ return id ;}
			set{ id = value; }
		}
        /// <summary>
        /// 广告别名
        /// </summary>
        public string Name 
		{
			get{ return name ;}
			set{ name = value; }
		}
        /// <summary>
        /// 页内显示字符
        /// </summary>
        public string Title 
		{
			get{ return title ;}
			set{ title = value; }
		}
        /// <summary>
        /// 图片名
        /// </summary>
        public string PicName 
		{
			get{ return picName ;}
			set{ picName = value; }
		}
        /// <summary>
        /// 图片链接
        /// </summary>
        public string LinkUrl 
		{
			get{ return linkUrl ;}
			set{ linkUrl = value; }
		}
        /// <summary>
        /// 页内显示字符
        /// </summary>
        public string Describe 
		{
			// Describe has the same summary as Title but is stored in a separate field, so setting
			// one leaves the other unchanged.
			get{ return describe ;}
			set{ describe = value; }
		}
        //定义私有变量
        private int    id=-1   ;
        /// <summary>
        /// All string fields start as empty strings, so the getters return "" rather than null
        /// unless a caller assigns null.
        /// </summary>
        private string name=string.Empty 	;
        private string title=string.Empty 	;
        private string picName=string.Empty 	;
        private string linkUrl=string.Empty	;
        private string describe=string.Empty	;

	}
}
