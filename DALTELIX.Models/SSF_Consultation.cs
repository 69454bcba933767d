/*
 * Serializable record of one member question about a product, the shop's reply, and vote counts on
 * that reply. Text fields start empty and both dates start at construction time. No property
 * validates or links values, so Replay, ReplayConTent and ReplayDate agree only if the caller
 * keeps them in step.
 */
using System;

namespace DALTELIX.Models
{
	/// <summary>
	/// 会员咨询表
	/// </summary>
	[Serializable]
	public class SSF_Consultation
	{
		#region constructor
		public SSF_Consultation()
		{}
		#endregion
		#region models
		/// <summary>
		/// Id is a long here, unlike the int ids in most sibling models.
		/// </summary>
		private long id;
		public long Id
		{
			set{ id=value;}
			get{return id;}
		}
		private string userId = string.Empty;
		/// <summary>
		///用户单位名称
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
		private int verify;
		/// <summary>
		///验证
		/// </summary>
		public int Verify
		{
			set{ verify=value;}
			get{return verify;}
		}
		private string content = string.Empty;
		/// <summary>
		///询问内容
		/// </summary>
		public string Content
		{
			set{ content=value;}
			get{return content;}
		}
		private string consultationIp = string.Empty;
		/// <summary>
		///留言IP
		/// </summary>
		public string ConsultationIp
		{
			set{ consultationIp=value;}
			get{return consultationIp;}
		}
		private DateTime consultationDate = DateTime.Now;
		/// <summary>
		///留言日期
		/// </summary>
		public DateTime ConsultationDate
		{
			set{ consultationDate=value;}
			get{return consultationDate;}
		}
		/// <summary>
		/// Its summary gives 0 for no reply and 1 for replied; any other int is stored as given.
		/// </summary>
		private int replay;
		/// <summary>
		///回复否。0未回复1回复
		/// </summary>
		public int Replay
		{
			set{ replay=value;}
			get{return replay;}
		}
		private string replayConTent = string.Empty;
		/// <summary>
		///回复内容
		/// </summary>
		public string ReplayConTent
		{
			set{ replayConTent=value;}
			get{return replayConTent;}
		}
		/// <summary>
		/// ReplayPleased and ReplayNoPleased are separate plain counters; nothing in this class
		/// increments them or keeps them at zero or above.
		/// </summary>
		private int replayPleased;
		/// <summary>
		///回复有用
		/// </summary>
		public int ReplayPleased
		{
			set{ replayPleased=value;}
			get{return replayPleased;}
		}
		private int replayNoPleased;
		/// <summary>
		///回复无用
		/// </summary>
		public int ReplayNoPleased
		{
			set{ replayNoPleased=value;}
			get{return replayNoPleased;}
		}
		private DateTime replayDate = DateTime.Now;
		/// <summary>
		///评论或回复日期
		/// </summary>
		public DateTime ReplayDate
		{
			set{ replayDate=value;}
			get{return replayDate;}
		}
		#endregion model
	}
}
