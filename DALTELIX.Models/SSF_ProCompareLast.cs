namespace DALTELIX.Models
{
	/// <summary>
	///比较商品首页显示设置
	/// </summary>
	[System.Serializable]
	public class SSF_ProCompareLast
	{
		#region constructor
		/// <summary>
		/// Like the other models here, this class is marked [Serializable]. Serializers that
		/// require that attribute accept it.
		/// </summary>
		public SSF_ProCompareLast()
		{}
		#endregion
		#region models
		private int id;
		public int Id
		{
			set{ id=value;}
			get{return id;}
		}
		private string proDetailParaName = string.Empty;
		/// <summary>
		///规格参数名称
		/// </summary>
		public string ProDetailParaName
		{
			set{ proDetailParaName=value;}
			get{return proDetailParaName;}
		}
		private string proDetailParaValue = string.Empty;
		/// <summary>
		///参数值
		/// </summary>
		public string ProDetailParaValue
		{
			set{ proDetailParaValue=value;}
			get{return proDetailParaValue;}
		}
		private int typeId = 0;
		/// <summary>
		///商品类型
		/// </summary>
		public int TypeId
		{
			set{ typeId=value;}
			get{return typeId;}
		}
		/// <summary>
		/// ProDetailParaId and TypeId read 0 until set. The two name and value strings start empty.
		/// </summary>
		private int proDetailParaId = 0;
		/// <summary>
		///参数对应ID
		/// </summary>
		public int ProDetailParaId
		{
			set{ proDetailParaId=value;}
			get{return proDetailParaId;}
		}
		#endregion model
	}
}
