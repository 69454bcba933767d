/*
 * Serializable record of one stock movement, holding a product number and name, a quantity, the
 * admin who made the change, a free-text note, and a type code.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 库存管理表
	/// </summary>
	[Serializable]
	public class SSF_Stock
	{
		#region constructor
		public SSF_Stock()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private string proNumber = string.Empty;
		public string ProNumber
		{
			set{ proNumber=value;}
			get{return proNumber;}
		}
		private string proName = string.Empty;
		public string ProName
		{
			set{ proName=value;}
			get{return proName;}
		}
		/// <summary>
		/// Num is an int stored as given; the direction comes from Type (1 in, 2 out, per its
		/// summary) rather than from the sign, and nothing ties the two together.
		/// </summary>
		private int num;
		public int Num
		{
			set{ num=value;}
			get{return num;}
		}
		private string adminId = string.Empty;
		public string AdminId
		{
			set{ adminId=value;}
			get{return adminId;}
		}
		/// <summary>
		/// AddDate holds construction time unless the caller sets it.
		/// </summary>
		private DateTime addDate = DateTime.Now;
		public DateTime AddDate
		{
			set{ addDate=value;}
			get{return addDate;}
		}
		private string shuoMing = string.Empty;
		public string ShuoMing
		{
			set{ shuoMing=value;}
			get{return shuoMing;}
		}
		private int type;
		/// <summary>
		///库存类型1满足客户单入库2出库
		/// </summary>
		public int Type
		{
			set{ type=value;}
			get{return type;}
		}
		#endregion model
	}
}
