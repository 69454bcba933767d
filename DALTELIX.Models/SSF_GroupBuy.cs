using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 团购
	/// </summary>
	[Serializable]
	public class SSF_GroupBuy
	{
		#region constructor
		public SSF_GroupBuy()
		{}
		#endregion
		#region models
		private int id;
		/// <summary>
		/// 团购ID
		/// </summary>
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private int proId;
		/// <summary>
		///商品Id
		/// </summary>
		public int ProId
		{
			set{ proId=value;}
			get{return proId;}
		}
		/// <summary>
		/// BegDate and EndDate both default to construction time, so an unset sale window has zero
		/// length. Nothing here checks that BegDate comes before EndDate.
		/// </summary>
		private DateTime begDate = DateTime.Now;
		/// <summary>
		/// 开始时间
		/// </summary>
		public DateTime BegDate
		{
			set{ begDate=value;}
			get{return begDate;}
		}
		private DateTime endDate = DateTime.Now;
		/// <summary>
		///结束时间
		/// </summary>
		public DateTime EndDate
		{
			set{ endDate=value;}
			get{return endDate;}
		}
		private decimal discount;
		/// <summary>
		///折扣
		/// </summary>
		public decimal Discount
		{
			set{ discount=value;}
			get{return discount;}
		}
		private int state;
		/// <summary>
		///状态
		/// </summary>
		public int State
		{
			set{ state=value;}
			get{return state;}
		}
		/// <summary>
		/// Nothing in this class keeps BuyCount at or below MaxCount. MaxCount reads 0 until set.
		/// </summary>
		private int buyCount;
		/// <summary>
		///购买数量
		/// </summary>
		public int BuyCount
		{
			set{ buyCount=value;}
			get{return buyCount;}
		}
		private int maxCount;
		/// <summary>
		///购买上限数量
		/// </summary>
		public int MaxCount
		{
			set{ maxCount=value;}
			get{return maxCount;}
		}
		private string description = string.Empty;
		public string Description
		{
			set{ description=value;}
			get{return description;}
		}
		private string gBTitle = string.Empty;
		/// <summary>
		///标题
		/// </summary>
		public string GBTitle
		{
			set{ gBTitle=value;}
			get{return gBTitle;}
		}
		private int isMemBuy;
		/// <summary>
		///会员价购买1是0否
		/// </summary>
		public int IsMemBuy
		{
			set{ isMemBuy=value;}
			get{return isMemBuy;}
		}
		private int cycle;
		/// <summary>
		///周期
		/// </summary>
		public int Cycle
		{
			set{ cycle=value;}
			get{return cycle;}
		}
		/// <summary>
		/// The default null is neither "no cycle" (1) nor "has a cycle" (2).
		/// </summary>
		private int? cycleType;
		/// <summary>
		///是否有周期1不循环2有周期
		/// </summary>
		public int? CycleType
		{
			set{ cycleType=value;}
			get{return cycleType;}
		}
		/// <summary>
		/// IsRepeat is a nullable int with no code list here, and reads null until set.
		/// </summary>
		private int? isRepeat;
		/// <summary>
		///开团后一个用户可否重复购买
		/// </summary>
		public int? IsRepeat
		{
			set{ isRepeat=value;}
			get{return isRepeat;}
		}
		#endregion model
	}
}
