using System;

namespace DALTELIX.Models
{
	/// <summary>
	/// Description of SSF_StandardValue.
	/// </summary>
	[Serializable]
	public class SSF_StandardValue
	{
		/// <summary>
		/// All fields start at 0 or string.Empty, so a new instance returns no null until a caller
		/// assigns one. StandardId holds the Id of the parameter this value belongs to.
		/// </summary>
		private int id = 0;
		/// <summary>
		/// ID
		/// </summary>
		public int Id {
			get { return id; }
			set { id = value; }
		}
		private int standardId = 0;
		/// <summary>
		/// 参数的ID
		/// </summary>
		public int StandardId {
			get { return standardId; }
			set { standardId = value; }
		}
		private string standardValue = string.Empty;
		/// <summary>
		/// 规格参数的值
		/// </summary>
		public string StandardValue {
			get { return standardValue; }
			set { standardValue = value; }
		}
		
		private int orderId = 0;
		/// <summary>
		/// 排序ID
		/// </summary>
		public int OrderId {
			get { return orderId; }
			set { orderId = value;	}
		}
		private string imgUrl = string.Empty;
		/// <summary>
		/// 参数值图片
		/// </summary>
		public string ImgUrl {
			get { return imgUrl; }
			set { imgUrl = value; }
		}
	}
}
