using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 运费模板表。
	/// </summary>
	[Serializable]
	public class SSF_PostAreaMoney
	{
		#region constructor
		public SSF_PostAreaMoney()
		{}
		#endregion
		#region models
		private int id;
		/// <summary>
		///id
		/// </summary>
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private int postTempId;
		/// <summary>
		///运费模板编号
		/// </summary>
		public int PostTempId
		{
			set{ postTempId=value;}
			get{return postTempId;}
		}
		/// <summary>
		/// PostAreaId and PostTempId are plain ints that read 0 until set.
		/// </summary>
		private int postAreaId;
		/// <summary>
		///地区
		/// </summary>
		public int PostAreaId
		{
			set{ postAreaId=value;}
			get{return postAreaId;}
		}
		/// <summary>
		/// The class holds only the bounds and fees: STMoney goes with SmallerThan, and
		/// GreaterMoney goes with GreaterThan. How a weight equal to a bound is charged is left to
		/// the code that reads these numbers.
		/// </summary>
		private decimal smallerThan;
		/// <summary>
		///小于
		/// </summary>
		public decimal SmallerThan
		{
			set{ smallerThan=value;}
			get{return smallerThan;}
		}
		private decimal sTMoney;
		/// <summary>
		///小于对应金钱
		/// </summary>
		public decimal STMoney
		{
			set{ sTMoney=value;}
			get{return sTMoney;}
		}
		private decimal greaterThan;
		/// <summary>
		///大于
		/// </summary>
		public decimal GreaterThan
		{
			set{ greaterThan=value;}
			get{return greaterThan;}
		}
		private decimal greaterMoney;
		/// <summary>
		///大于对应金钱
		/// </summary>
		public decimal GreaterMoney
		{
			set{ greaterMoney=value;}
			get{return greaterMoney;}
		}
		#endregion model
	}
}
