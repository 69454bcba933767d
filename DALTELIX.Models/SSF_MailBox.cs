/*
 * Serializable settings record holding mail account credentials and several title/content pairs
 * for outgoing messages. Each pair is two independent strings that start empty, so a template that
 * was never set yields an empty subject or body rather than null.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	/// 邮件发送设置
	/// </summary>
	[Serializable]
	public class SSF_MailBox
	{
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		/// <summary>
		/// Email starts empty, and nothing checks the address format.
		/// </summary>
		private string email = string.Empty;
		public string Email
		{
			set{ email=value;}
			get{return email;}
		}
		/// <summary>
		/// Password is held exactly as assigned; the property does no transformation of the value.
		/// </summary>
		private string password = string.Empty;
		public string Password
		{
			set{ password=value;}
			get{return password;}
		}
		private string fromTitle = string.Empty;
		/// <summary>
		///忘记密码邮件标题
		/// </summary>
		public string FromTitle
		{
			set{ fromTitle=value;}
			get{return fromTitle;}
		}
		private string fromContent = string.Empty;
		/// <summary>
		///忘记密码邮件内容
		/// </summary>
		public string FromContent
		{
			set{ fromContent=value;}
			get{return fromContent;}
		}
		private string pwdTitle = string.Empty;
		/// <summary>
		///订单发送标题
		/// </summary>
		public string PwdTitle
		{
			set{ pwdTitle=value;}
			get{return pwdTitle;}
		}
		private string pwdContent = string.Empty;
		/// <summary>
		///订单发送内容
		/// </summary>
		public string PwdContent
		{
			set{ pwdContent=value;}
			get{return pwdContent;}
		}
		private string regTitle = string.Empty;
		/// <summary>
		///注册成功邮箱标题
		/// </summary>
		public string RegTitle
		{
			set{ regTitle=value;}
			get{return regTitle;}
		}
		private string regContent = string.Empty;
		/// <summary>
		///注册成功邮箱邮箱内容
		/// </summary>
		public string RegContent
		{
			set{ regContent=value;}
			get{return regContent;}
		}
		#region Model
		/// <summary>
		/// RegJHContent and RegJHTitle form another title/content pair, declared content first;
		/// like the other pairs, they start empty.
		/// </summary>
		private string regJHContent = string.Empty;
		public string RegJHContent
		{
			set{ regJHContent=value;}
			get{return regJHContent;}
		}
		private string regJHTitle = string.Empty;
		/// <summary>
		///邮箱激活标题
		/// </summary>
		public string RegJHTitle
		{
			set{ regJHTitle=value;}
			get{return regJHTitle;}
		}
		#endregion
	}
}
