/*
 * Serializable data holder for one promotion record, where each private field backs one public
 * get/set property that checks nothing, so a negative rule code or an end date before the start
 * date is stored as given. Text fields start as empty strings rather than null, and the date
 * fields start at the moment the object is built, so a fresh object never returns null text.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 活动表
	/// </summary>
	[Serializable]
	public class SSF_Activity
	{
		#region constructor
		public SSF_Activity()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		/// <summary>
		/// ActivityRule is a plain int; its summary lists codes 1 to 3, but any other int is
		/// accepted here.
		/// </summary>
		private int activityRule;
		/// <summary>
		///活动规则1订单满足特定金额返还现金，等级2全场参加活动满足特定规则，不等级3购物即送
		/// </summary>
		public int ActivityRule
		{
			set{ activityRule=value;}
			get{return activityRule;}
		}
		private string activityName = string.Empty;
		/// <summary>
		///活动名称
		/// </summary>
		public string ActivityName
		{
			set{ activityName=value;}
			get{return activityName;}
		}
		private int issue;
		/// <summary>
		///期号
		/// </summary>
		public int Issue
		{
			set{ issue=value;}
			get{return issue;}
		}
		/// <summary>
		/// BegDate and EndDate each call DateTime.Now in their own initializer, so on a new object
		/// they may differ by a few ticks; nothing here enforces their order.
		/// </summary>
		private DateTime begDate = DateTime.Now;
		/// <summary>
		///开奖时间
		/// </summary>
		public DateTime BegDate
		{
			set{ begDate=value;}
			get{return begDate;}
		}
		private DateTime endDate = DateTime.Now;
		/// <summary>
		///截止时间
		/// </summary>
		public DateTime EndDate
		{
			set{ endDate=value;}
			get{return endDate;}
		}
		private string activityDes = string.Empty;
		/// <summary>
		///活动描素
		/// </summary>
		public string ActivityDes
		{
			set{ activityDes=value;}
			get{return activityDes;}
		}
		/// <summary>
		/// AppointMoney is a decimal, so threshold amounts are held in base ten with exact cents.
		/// </summary>
		private decimal appointMoney;
		/// <summary>
		///满指定金额赠送
		/// </summary>
		public decimal AppointMoney
		{
			set{ appointMoney=value;}
			get{return appointMoney;}
		}
		private string condition = string.Empty;
		/// <summary>
		///商品条件
		/// </summary>
		public string Condition
		{
			set{ condition=value;}
			get{return condition;}
		}
		private DateTime addDate = DateTime.Now;
		/// <summary>
		///创建时间
		/// </summary>
		public DateTime AddDate
		{
			set{ addDate=value;}
			get{return addDate;}
		}
		private string actPic = string.Empty;
		/// <summary>
		///活动图片
		/// </summary>
		public string ActPic
		{
			set{ actPic=value;}
			get{return actPic;}
		}
		#endregion model
	}
}
