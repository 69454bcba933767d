using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 购物车
	/// </summary>
	[Serializable]
	public class SSF_ShopCart
	{
		#region constructor
		public SSF_ShopCart()
		{}
		#endregion
		#region models
		private long id;
		/// <summary>
		/// 购物车ID
		/// </summary>
		public long Id
		{
			set{ id=value;}
			get{return id;}
		}
		private string oderFormId = string.Empty;
		/// <summary>
		///订单编号
		/// </summary>
		public string OderFormId
		{
			set{ oderFormId=value;}
			get{return oderFormId;}
		}
		/// <summary>
		/// The default 0 is neither unused nor used.
		/// </summary>
		private int state;
		/// <summary>
		///状态(1未使用2已使用)
		/// </summary>
		public int State
		{
			set{ state=value;}
			get{return state;}
		}
		private string userId = string.Empty;
		/// <summary>
		///User Id
		/// </summary>
		public string UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		private string proNumber = string.Empty;
		/// <summary>
		///商品编号
		/// </summary>
		public string ProNumber
		{
			set{ proNumber=value;}
			get{return proNumber;}
		}
		private int proCount;
		/// <summary>
		///购买数量
		/// </summary>
		public int ProCount
		{
			set{ proCount=value;}
			get{return proCount;}
		}
		private decimal unitPrice;
		/// <summary>
		///单价
		/// </summary>
		public decimal UnitPrice
		{
			set{ unitPrice=value;}
			get{return unitPrice;}
		}
		/// <summary>
		/// TotalPrice and TotalWeight are stored, not computed from the count. For example,
		/// ProCount 3 at UnitPrice 12.50 leaves TotalPrice at 0 until a caller assigns 37.50.
		/// </summary>
		private decimal totalPrice;
		/// <summary>
		///总价格
		/// </summary>
		public decimal TotalPrice
		{
			set{ totalPrice=value;}
			get{return totalPrice;}
		}
		private decimal unitWeight;
		/// <summary>
		///商品重量
		/// </summary>
		public decimal UnitWeight
		{
			set{ unitWeight=value;}
			get{return unitWeight;}
		}
		/// <summary>
		/// TotalWeight is likewise never derived from UnitWeight times ProCount.
		/// </summary>
		private decimal totalWeight;
		/// <summary>
		///总重量
		/// </summary>
		public decimal TotalWeight
		{
			set{ totalWeight=value;}
			get{return totalWeight;}
		}
		private DateTime addDate = DateTime.Now;
		/// <summary>
		/// Add Date
		/// </summary>
		public DateTime AddDate
		{
			set{ addDate=value;}
			get{return addDate;}
		}
		private string addIp = string.Empty;
		/// <summary>
		/// Add IP
		/// </summary>
		public string AddIp
		{
			set{ addIp=value;}
			get{return addIp;}
		}
		/// <summary>
		/// A new item holds string.Empty, not "0". A test for "0" alone does not see an unset value
		/// as "no parameter".
		/// </summary>
		private string proStandardValue = string.Empty;
		/// <summary>
		/// 商品参数值0为没有规格参数
		/// </summary>
		public string ProStandardValue
		{
			set{ proStandardValue=value;}
			get{return proStandardValue;}
		}
		/// <summary>
		/// JF is an int here, while SSF_Member.JF is a long.
		/// </summary>
		private int jF;
		/// <summary>
		///积分
		/// </summary>
		public int JF
		{
			set{ jF=value;}
			get{return jF;}
		}
		/// <summary>
		/// The default 0 is "not a gift", so a new cart row is an ordinary item.
		/// </summary>
		private int isGift;
		/// <summary>
		///是否为赠品0不是1是
		/// </summary>
		public int IsGift
		{
			set{ isGift=value;}
			get{return isGift;}
		}
		#endregion model
	}
}
