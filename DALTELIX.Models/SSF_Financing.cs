/*
 * Serializable record of one money movement for a user, holding an amount, a direction code, a
 * note, and an AddDate that starts at the moment the object is built.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	///財務管理表
	/// </summary>
	[Serializable]
	public class SSF_Financing
	{
		#region constructor
		public SSF_Financing()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private string userId = string.Empty;
		/// <summary>
		///用户名
		/// </summary>
		public string UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		/// <summary>
		/// Money is stored as given, so its sign and IsType are independent: nothing here ties a
		/// negative amount to outgoing money or rejects it.
		/// </summary>
		private decimal money;
		/// <summary>
		///金额
		/// </summary>
		public decimal Money
		{
			set{ money=value;}
			get{return money;}
		}
		private int isType;
		/// <summary>
		///类型1入金2出金
		/// </summary>
		public int IsType
		{
			set{ isType=value;}
			get{return isType;}
		}
		private string remark = string.Empty;
		/// <summary>
		///备注
		/// </summary>
		public string Remark
		{
			set{ remark=value;}
			get{return remark;}
		}
		private DateTime addDate = DateTime.Now;
		/// <summary>
		///日期
		/// </summary>
		public DateTime AddDate
		{
			set{ addDate=value;}
			get{return addDate;}
		}
		#endregion model
	}
}
