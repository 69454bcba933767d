/*
 * Serializable order record carrying status codes, recipient and shipping details, invoice data,
 * price parts and display strings. Properties are bare get/set pairs over private fields, except
 * PostTypeString, which forwards to PostTypeString1, so both names share the postTypeString field.
 * Strings mostly start empty, dates at construction time, numbers at zero. No total is computed
 * here: Price, ProPrice, PostPrice, ImpostMoney, YHMoney and JMoney hold whatever the caller
 * assigns.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	///订单表
	/// </summary>
	[Serializable]
	public class SSF_OrderForm
	{
		#region constructor
		public SSF_OrderForm()
		{}
		#endregion
		/// <summary>
		/// ZFState, FHState and State are independent ints; nothing here keeps them consistent, and
		/// their default 0 matches none of the codes listed in their summaries.
		/// </summary>
		private int zFState;
		
		/// <summary>
		///是否在线支付：1未支付，2已支付，已发货3，发货后已收货4，退货5
		/// </summary>
		public int ZFState {
			get { return zFState; }
			set { zFState = value; }
		}
		private int fHState;
		/// <summary>
		/// 发货状况：1未发货，2已发货，3已到货,4配货完成，待发货，5取消已发货的订单，6取消未发货的订单
		/// </summary>
		public int FHState {
			get { return fHState; }
			set { fHState = value; }
		}
		/// <summary>
		/// EndState is a plain int with no listed codes; it defaults to 0.
		/// </summary>
		private int endState;
		/// <summary>
		/// 交易是否关闭
		/// </summary>
		public int EndState {
			get { return endState; }
			set { endState = value; }
		}
		/// <summary>
		/// Unlike most string fields here, IsFaPiao has no initializer, so IsFaPiao1 returns null
		/// until it is assigned.
		/// </summary>
		private string IsFaPiao;
		/// <summary>
		/// 发票开没开
		/// </summary>
		public string IsFaPiao1 {
			get { return IsFaPiao; }
			set { IsFaPiao = value; }
		}
		#region models
		/// <summary>
		/// PostTypeString's getter and setter route through PostTypeString1, so writing either name
		/// changes the other; for example, setting PostTypeString to "EMS" makes PostTypeString1
		/// read "EMS".
		/// </summary>
		private string postTypeString = string.Empty;
		public string PostTypeString
		{
			set{ PostTypeString1=value;}
			get{return PostTypeString1;}
		}
		/// <summary>
		/// Id is a long, while CompanyId and the status fields are ints.
		/// </summary>
		private long _id;
		/// <summary>
		///订单id
		/// </summary>
		public long Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// ProvinsId, CityId and AreaId start as empty strings, unlike SSF_Member's region fields,
		/// which start at "0".
		/// </summary>
		private string provinsId = string.Empty;
		public string ProvinsId
		{
			set{provinsId=value;}
			get{return provinsId;}
		}
		private string cityId = string.Empty;
		public string CityId
		{
			set{cityId=value;}
			get{return cityId;}
		}
		private string areaId = string.Empty;
		public string AreaId
		{
			set{areaId=value;}
			get{return areaId;}
		}
		/// <summary>
		/// JMoney is a decimal that defaults to 0 and is not derived from any other field.
		/// </summary>
		private decimal jMoney;
		public decimal JMoney
		{
			set{jMoney=value;}
			get{return jMoney;}
		}
		private decimal yHMoney;
		/// <summary>
		///优惠价格
		/// </summary>
		public decimal YHMoney
		{
			set{yHMoney=value;}
			get{return yHMoney;}
		}
		private string yHType = string.Empty;
		/// <summary>
		///优惠类型
		/// </summary>
		public string YHType
		{
			set{yHType=value;}
			get{return yHType;}
		}
		/// <summary>
		/// Its summary gives a meaning only to the value 1; other values are stored as given.
		/// </summary>
		private int proGroupBuySecKillState;
		/// <summary>
		///订单完成状态（为1时用于判断数据与抢购或团购关联）
		/// </summary>
		public int ProGroupBuySecKillState
		{
			set{proGroupBuySecKillState=value;}
			get{return proGroupBuySecKillState;}
		}
		/// <summary>
		/// PayTypeString and StateString are text slots separate from the int PayType and State;
		/// setting one does not update the other.
		/// </summary>
		private string payTypeString = string.Empty;
		/// <summary>
		///支付方式
		/// </summary>
		public string PayTypeString
		{
			set{ payTypeString=value;}
			get{return payTypeString;}
		}
		/// <summary>
		///配送方式
		/// </summary>
		public string PostTypeString1
		{
			set{ postTypeString=value;}
			get{return postTypeString;}
		}
		private string stateString = string.Empty;
		/// <summary>
		///订单状态
		/// </summary>
		public string StateString
		{
			set{stateString=value;}
			get{return stateString;}
		}
		private string proName = string.Empty;
		/// <summary>
		///商品名称
		/// </summary>
		public string ProName
		{
			set{ proName=value;}
			get{return proName;}
		}
		private string formId = string.Empty;
		/// <summary>
		///订单编号
		/// </summary>
		public string FormId
		{
			set{ formId=value;}
			get{return formId;}
		}
		private int state;
		/// <summary>
		///订单状态（1新订单、2以联系、3已发货、4交易完成、5问题订单、6无效订单）
		/// </summary>
		public int State
		{
			set{ state=value;}
			get{return state;}
		}
		private string userId = string.Empty;
		/// <summary>
		///购买会员
		/// </summary>
		public string UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		private int payType;
		/// <summary>
		///支付方式(1汇款、2网银、3货到付款、4支付宝)
		/// </summary>
		public int PayType
		{
			set{ payType=value;}
			get{return payType;}
		}
		/// <summary>
		/// Its summary lists codes 1 to 3, the same numbering SSF_PostArea.TypeId lists for
		/// delivery methods.
		/// </summary>
		private int postType;
		/// <summary>
		///配送方式（1顺丰快递、2EMS、3平邮）
		/// </summary>
		public int PostType
		{
			set{ postType=value;}
			get{return postType;}
		}
		private decimal proPrice;
		/// <summary>
		///商品价格
		/// </summary>
		public decimal ProPrice
		{
			set{ proPrice=value;}
			get{return proPrice;}
		}
		private decimal postPrice;
		/// <summary>
		///邮费
		/// </summary>
		public decimal PostPrice
		{
			set{ postPrice=value;}
			get{return postPrice;}
		}
		private decimal price;
		/// <summary>
		///总价
		/// </summary>
		public decimal Price
		{
			set{ price=value;}
			get{return price;}
		}
		private string gatherName = string.Empty;
		/// <summary>
		///收件人姓名
		/// </summary>
		public string GatherName
		{
			set{ gatherName=value;}
			get{return gatherName;}
		}
		private string telphone = string.Empty;
		/// <summary>
		///收件人电话
		/// </summary>
		public string Telphone
		{
			set{ telphone=value;}
			get{return telphone;}
		}
		private string mobile = string.Empty;
		/// <summary>
		///收件人手机
		/// </summary>
		public string Mobile
		{
			set{ mobile=value;}
			get{return mobile;}
		}
		private string email = string.Empty;
		/// <summary>
		///收件人邮箱
		/// </summary>
		public string Email
		{
			set{ email=value;}
			get{return email;}
		}
		private string address = string.Empty;
		/// <summary>
		///收件人地址
		/// </summary>
		public string Address
		{
			set{ address=value;}
			get{return address;}
		}
		private string postCode = string.Empty;
		/// <summary>
		///邮编
		/// </summary>
		public string PostCode
		{
			set{ postCode=value;}
			get{return postCode;}
		}
		private string introduction = string.Empty;
		/// <summary>
		///订单备注
		/// </summary>
		public string Introduction
		{
			set{ introduction=value;}
			get{return introduction;}
		}
		/// <summary>
		/// AddDate and PostTime both start at construction time, so an order that has not shipped
		/// still shows a ship time until one is assigned.
		/// </summary>
		private DateTime addDate = DateTime.Now;
		/// <summary>
		///下单日期
		/// </summary>
		public DateTime AddDate
		{
			set{ addDate=value;}
			get{return addDate;}
		}
		/// <summary>
		/// Its summary gives Junk as a 0/1 flag; any other int is accepted.
		/// </summary>
		private int junk;
		/// <summary>
		///财务标记开始状态0 未开启1已开启
		/// </summary>
		public int Junk
		{
			set{ junk=value;}
			get{return junk;}
		}
		private string deliveryCom = string.Empty;
		/// <summary>
		///快递公司单位名称
		/// </summary>
		public string DeliveryCom
		{
			set{ deliveryCom=value;}
			get{return deliveryCom;}
		}
		private string deliveryNum = string.Empty;
		/// <summary>
		///发货单号
		/// </summary>
		public string DeliveryNum
		{
			set{ deliveryNum=value;}
			get{return deliveryNum;}
		}
		private decimal deliveryPrice;
		/// <summary>
		///物流公司收取的费用
		/// </summary>
		public decimal DeliveryPrice
		{
			set{ deliveryPrice=value;}
			get{return deliveryPrice;}
		}
		private DateTime postTime = DateTime.Now;
		/// <summary>
		///发货时间
		/// </summary>
		public DateTime PostTime
		{
			set{ postTime=value;}
			get{return postTime;}
		}
		private string manager = string.Empty;
		/// <summary>
		///发货人
		/// </summary>
		public string Manager
		{
			set{ manager=value;}
			get{return manager;}
		}
		private string usIntroduction = string.Empty;
		/// <summary>
		///店主备注
		/// </summary>
		public string UsIntroduction
		{
			set{ usIntroduction=value;}
			get{return usIntroduction;}
		}
		private int companyId;
		/// <summary>
		///商家ID（对接分站订单使用）
		/// </summary>
		public int CompanyId
		{
			set{ companyId=value;}
			get{return companyId;}
		}
		private string ip = string.Empty;
		/// <summary>
		///ip地址
		/// </summary>
		public string Ip
		{
			set{ ip=value;}
			get{return ip;}
		}
		/// <summary>
		/// Its summary gives 0 as no invoice; InvoicesRise and ImpostMoney keep their values
		/// whatever this holds.
		/// </summary>
		private int isUseInvoice;
		/// <summary>
		///是否需要发票0不要发票
		/// </summary>
		public int IsUseInvoice
		{
			set{ isUseInvoice=value;}
			get{return isUseInvoice;}
		}
		private string invoicesRise = string.Empty;
		/// <summary>
		///发票抬头
		/// </summary>
		public string InvoicesRise
		{
			set{ invoicesRise=value;}
			get{return invoicesRise;}
		}
		private decimal impostMoney;
		/// <summary>
		///税金
		/// </summary>
		public decimal ImpostMoney
		{
			set{ impostMoney=value;}
			get{return impostMoney;}
		}
		/// <summary>
		/// ReTime only stores a count; this class does not enforce the hourly schedule or the limit
		/// of three retries.
		/// </summary>
		private int reTime;
		/// <summary>
		///重发客户端订单次数，客户端订单发送失败，每小时尝试重发一次，最多重发3次
		/// </summary>
		public int ReTime
		{
			set{ reTime=value;}
			get{return reTime;}
		}
		#endregion model
	}
}
