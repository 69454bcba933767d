/*
 * Serializable pairing of one specification name with a list of its values for price comparison;
 * Pvalue starts as a new empty list, but its setter stores any reference it is given, including
 * null.
 */
using System;
using System.Collections.Generic;

namespace DALTELIX.Models
{
	/// <summary>
	///商品比价设置关联表
	/// </summary>
	[Serializable]
	public class SSF_CoParamter
	{
		private int id=0;
		/// <summary>
		/// 比较参数设置ID
		/// </summary>
		public int Id {
			get { return id; }
			set { id = value; }
		}
		private string pname=string.Empty;
		/// <summary>
		/// 比价的商品规格参数名称
		/// </summary>
		public string Pname {
			get { return pname; }
			set { pname = value; }
		}
		private List<string> pvalue= new List<string>();
		/// <summary>
		/// 比价的规格参数对应的值
		/// </summary>
		public List<string> Pvalue {
			get { return pvalue; }
			set { pvalue = value; }
		}

		public SSF_CoParamter()
		{
		}
	}
}
