/*
 * Serializable record placing one delivery area under a shipping template through AreaMoneyId,
 * with TypeId giving the delivery method in the same 1 to 3 numbering that SSF_OrderForm.PostType
 * uses; values are stored unchecked, and Area starts empty.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	///运送区域
	/// </summary>
	[Serializable]
	public class SSF_PostArea
	{
		#region constructor
		public SSF_PostArea()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private int areaMoneyId;
		/// <summary>
		/// 运费模板ID
		/// </summary>
		public int AreaMoneyId
		{
			set{ areaMoneyId=value;}
			get{return areaMoneyId;}
		}
		private int typeId;
		/// <summary>
		///配送方式(1快递2EMS3平邮)
		/// </summary>
		public int TypeId
		{
			set{ typeId=value;}
			get{return typeId;}
		}
		private string area = string.Empty;
		/// <summary>
		///运送区域
		/// </summary>
		public string Area
		{
			set{ area=value;}
			get{return area;}
		}
		#endregion model
	}
}
