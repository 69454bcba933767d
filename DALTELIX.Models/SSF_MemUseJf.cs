/*
 * Serializable record of points a user spent on a redemption; UseJf is an int stored as given,
 * with no check here that it is positive or within any balance.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	/// 会员兑换积分
	/// </summary>
	[Serializable]
	public class SSF_MemUseJf
	{
		#region constructor
		public SSF_MemUseJf()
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
		public string UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		private int useJf;
		/// <summary>
		///兑换所花费积分数
		/// </summary>
		public int UseJf
		{
			set{ useJf=value;}
			get{return useJf;}
		}
		#endregion model
	}
}
