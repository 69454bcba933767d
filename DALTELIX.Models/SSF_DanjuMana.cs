/*
 * Serializable document record holding the recipient, shipping, invoice and pricing fields of an
 * order, plus a document number and an in/out type; its property set largely mirrors
 * SSF_OrderForm's. Every property is a bare get/set over a private field: strings default to
 * empty, dates to construction time, numbers to zero. No total is computed here, so Price,
 * ProPrice, PostPrice and ImpostMoney relate only through whatever the caller assigns.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	/// 应用于批发商、分站用户。产生订单时，直接使用这个数据表来处理订单。
	/// 当用户提交后，利用SSF_OrderForm数据模型来导入单据。
	/// 关于：
	/// 客户端发送的订单数据，并不会写入订单表。
	/// </summary>
	[Serializable]
	public class SSF_DanjuMana
	{
		#region constructor
		public SSF_DanjuMana()
		{}
		#endregion
		#region models
		/// <summary>
		/// Id is a long, the same type as SSF_OrderForm.Id, so values pass between the two types
		/// without narrowing.
		/// </summary>
		private long id;
		public long Id
		{
			set{ id=value;}
			get{return id;}
		}
		/// <summary>
		/// Number and FormId are separate strings, described as the document number and the order
		/// number; nothing here keeps them equal or distinct.
		/// </summary>
		private string number = string.Empty;
		/// <summary>
		///单号
		/// </summary>
		public string Number
		{
			set{ number=value;}
			get{return number;}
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
		private string userId = string.Empty;
		/// <summary>
		///购买会员
		/// </summary>
		public string UserId
		{
			set{ userId=value;}
			get{return userId;}
		}
		/// <summary>
		/// Its summary gives 1 for stock in and 2 for stock out; the default 0 is neither.
		/// </summary>
		private int type;
		/// <summary>
		///出入库类型：1入库2出库
		/// </summary>
		public int Type
		{
			set{ type=value;}
			get{return type;}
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
		/// AddDate and PostTime both default to construction time, so a document that has not
		/// shipped still reports a ship time until the caller sets one.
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
		/// IsUseInvoice is an int flag; InvoicesRise and ImpostMoney keep their values whatever it
		/// holds.
		/// </summary>
		private int isUseInvoice;
		/// <summary>
		///是否需要发票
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
		/// PostType and PayType are int codes with no listed meanings here; SSF_OrderForm lists its
		/// own codes for fields of the same names.
		/// </summary>
		private int postType;
		/// <summary>
		///配送方式
		/// </summary>
		public int PostType
		{
			set{ postType=value;}
			get{return postType;}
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
		private int payType;
		/// <summary>
		///支付方式
		/// </summary>
		public int PayType
		{
			set{ payType=value;}
			get{return payType;}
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
		/// <summary>
		/// CompanyId reads 0 until it is assigned.
		/// </summary>
		private int companyId;
		/// <summary>
		///分站ID
		/// </summary>
		public int CompanyId
		{
			set{ companyId=value;}
			get{return companyId;}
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
		#endregion model
	}
}
