/*
 * Serializable login record holding a user id, an int type code, a login time that defaults to
 * construction time, and the client address in LiginIp; no property validates its value.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 登录日志
	/// </summary>
	[Serializable]
	public class SSF_LoginLog
	{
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
		private int type;
		public int Type
		{
			set{ type=value;}
			get{return type;}
		}
		
		private DateTime loginTime = DateTime.Now;
		public DateTime LoginTime
		{
			set{ loginTime=value;}
			get{return loginTime;}
		}
		private string liginIp = string.Empty;
		public string LiginIp
		{
			set{ liginIp=value;}
			get{return liginIp;}
		}
	}
}
