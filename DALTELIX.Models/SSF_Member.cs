using System;
namespace DALTELIX.Models
{
	/// <summary>
	///会员类。
	/// </summary>
	[Serializable]
	public class SSF_Member
	{
		#region constructor
		public SSF_Member()
		{}
		#endregion
		#region models
		private int id;
		/// <summary>
		///自动编号
		/// </summary>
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
		private string passWord = string.Empty;
		/// <summary>
		///密码
		/// </summary>
		public string PassWord
		{
			set{ passWord=value;}
			get{return passWord;}
		}
		private string email = string.Empty;
		/// <summary>
		///邮箱地址
		/// </summary>
		public string Email
		{
			set{ email=value;}
			get{return email;}
		}
		/// <summary>
		/// JF is a long here, while SSF_ShopCart.JF and SSF_MemUseJf.UseJf are int. A total above
		/// int.MaxValue fits here but not in those fields.
		/// </summary>
		private long jF;
		/// <summary>
		///积分
		/// </summary>
		public long JF
		{
			set{ jF=value;}
			get{return jF;}
		}
		private DateTime regDate = DateTime.Now;
		/// <summary>
		///注册日期
		/// </summary>
		public DateTime RegDate
		{
			set{ regDate=value;}
			get{return regDate;}
		}
		private string regIp = string.Empty;
		/// <summary>
		///注册IP
		/// </summary>
		public string RegIp
		{
			set{ regIp=value;}
			get{return regIp;}
		}
		private string trueName = string.Empty;
		/// <summary>
		///姓名(真实姓名)
		/// </summary>
		public string TrueName
		{
			set{ trueName=value;}
			get{return trueName;}
		}
		private string phone = string.Empty;
		/// <summary>
		///电话
		/// </summary>
		public string Phone
		{
			set{ phone=value;}
			get{return phone;}
		}
		private string mobile = string.Empty;
		/// <summary>
		///手机
		/// </summary>
		public string Mobile
		{
			set{ mobile=value;}
			get{return mobile;}
		}
		/// <summary>
		/// Province, City and Area default to "0", not string.Empty. An unset region therefore
		/// reads as "0".
		/// </summary>
		private string province = "0";
		/// <summary>
		///省份
		/// </summary>
		public string Province
		{
			set{ province=value;}
			get{return province;}
		}
		private string city = "0";
		/// <summary>
		///城市
		/// </summary>
		public string City
		{
			set{ city=value;}
			get{return city;}
		}
		private string area = "0";
		/// <summary>
		///地区
		/// </summary>
		public string Area
		{
			set{ area=value;}
			get{return area;}
		}
		private string code = string.Empty;
		/// <summary>
		///邮政编码
		/// </summary>
		public string Code
		{
			set{ code=value;}
			get{return code;}
		}
		private string address = string.Empty;
		/// <summary>
		///地址
		/// </summary>
		public string Address
		{
			set{ address=value;}
			get{return address;}
		}
		/// <summary>
		/// The default 0 means the password is usable, so a new member starts able to log in.
		/// </summary>
		private int pass;
		/// <summary>
		///0密码可用
		/// </summary>
		public int Pass
		{
			set{ pass=value;}
			get{return pass;}
		}
		/// <summary>
		/// MyCount accepts any decimal, and this class sets no lower limit on the balance.
		/// </summary>
		private decimal myCount;
		/// <summary>
		///账户余额
		/// </summary>
		public decimal MyCount
		{
			set{ myCount=value;}
			get{return myCount;}
		}
		/// <summary>
		/// The default 0 makes a new member an ordinary member. Any other int is stored unchecked.
		/// </summary>
		private int dJ;
		/// <summary>
		///会员等级0普通会员1金牌会员2钻石会员3批发商
		/// </summary>
		public int DJ
		{
			set{ dJ=value;}
			get{return dJ;}
		}
		/// <summary>
		/// The default 0 is the female code, not -1 (private). An unset Sex therefore reads as
		/// female.
		/// </summary>
		private int sex;
		/// <summary>
		///0女1男-1保密
		/// </summary>
		public int Sex
		{
			set{ sex=value;}
			get{return sex;}
		}
		private string iDCard = string.Empty;
		/// <summary>
		///身份证
		/// </summary>
		public string IDCard
		{
			set{ iDCard=value;}
			get{return iDCard;}
		}
		/// <summary>
		/// An unset BirthDate holds the time the object was constructed, not an empty value.
		/// </summary>
		private DateTime birthDate = DateTime.Now;
		/// <summary>
		///出身日期
		/// </summary>
		public DateTime BirthDate
		{
			set{ birthDate=value;}
			get{return birthDate;}
		}
		/// <summary>
		/// The default 0 is member login.
		/// </summary>
		private int logonType;
		/// <summary>
		///登录类型0会员登录1分站登录2批发商登录
		/// </summary>
		public int LogonType
		{
			set{ logonType=value;}
			get{return logonType;}
		}
		/// <summary>
		/// Starts empty, which the comment above treats as not activated.
		/// </summary>
		private string isActivation = string.Empty;
		/// <summary>
		///是否激活，没有激活（空）已激活
		/// </summary>
		public string IsActivation {
			get { return isActivation; }
			set { isActivation = value; }
		}
		private int payCount;
		/// <summary>
		///购买次数
		/// </summary>
		public int PayCount
		{
			set{ payCount=value;}
			get{return payCount;}
		}
		private string qQFigureUrl = string.Empty;
		/// <summary>
		///QQ 形象 图片地址
		/// </summary>
		public string QQFigureUrl
		{
			set{ qQFigureUrl=value;}
			get{return qQFigureUrl;}
		}
		#endregion model
	}
}
