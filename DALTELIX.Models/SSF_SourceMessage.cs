/*
 * Serializable record of the shop's own details: store and owner names, address, phone numbers,
 * postcode and an order note. Properties are bare get/set pairs, and the string fields start
 * empty.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	///商家信息
	/// </summary>
	[Serializable]
	public class SSF_SourceMessage
	{
		public SSF_SourceMessage()
		{
		}
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}

		private string shopName = string.Empty;
		/// <summary>
		///商家店铺名称
		/// </summary>
		public string ShopName
		{
			set{shopName=value;}
			get{return shopName;}
		}
		private string perName = string.Empty;
		/// <summary>
		///商家名称
		/// </summary>
		public string PerName
		{
			set{perName=value;}
			get{return perName;}
		}
		private string address = string.Empty;
		/// <summary>
		///本公司地址
		/// </summary>
		public string Address
		{
			set{address=value;}
			get{return address;}
		}
		private string phone = string.Empty;
		/// <summary>
		///联系电话
		/// </summary>
		public string Phone
		{
			set{phone=value;}
			get{return phone;}
		}
		/// <summary>
		/// Mobile and Code are longs rather than strings, so they default to 0 and cannot keep
		/// leading zeros or separators; Phone, by contrast, is a string.
		/// </summary>
		private long mobile;
		/// <summary>
		///手机号码
		/// </summary>
		public long Mobile
		{
			set{mobile=value;}
			get{return mobile;}
		}
		private long code;
		/// <summary>
		///公司邮编
		/// </summary>
		public long Code
		{
			set{code=value;}
			get{return code;}
		}
		private string reMouver = string.Empty;
		/// <summary>
		///订单说明
		/// </summary>
		public string ReMouver
		{
			set{reMouver=value;}
			get{return reMouver;}
		}
	}
}
