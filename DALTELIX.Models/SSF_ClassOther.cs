/*
 * Serializable record tying one name to a category code through ClassId; both values are stored
 * unchecked, and the name starts as an empty string, not null, until it is set.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 其他分类，例如：
	///类型->文件分类
	/// </summary>
	[Serializable]
	public class SSF_ClassOther
	{
		#region constructor
		public SSF_ClassOther()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private int classId;
		/// <summary>
		///类型
		/// </summary>
		public int ClassId
		{
			set{ classId=value;}
			get{return classId;}
		}
		private string classOtherName = string.Empty;
		/// <summary>
		///名称
		/// </summary>
		public string ClassOtherName
		{
			set{ classOtherName=value;}
			get{return classOtherName;}
		}
		#endregion model
	}
}
