/*
 * Serializable record of one specification parameter name under a product type, with an OrderId
 * int held alongside; all properties are unchecked get/set pairs, and the name starts empty.
 */
using System;
namespace DALTELIX.Models
{
	/// <summary>
	/// 规格参数表
	/// </summary>
	[Serializable]
	public class SSF_DetailPara
	{
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private int typeId;
		public int TypeId
		{
			set{ typeId=value;}
			get{return typeId;}
		}
		private int orderId;
		public int OrderId
		{
			set{ orderId=value;}
			get{return orderId;}
		}
		private string proDetailParaName = string.Empty;
		public string ProDetailParaName
		{
			set{ proDetailParaName=value;}
			get{return proDetailParaName;}
		}
	}
}
