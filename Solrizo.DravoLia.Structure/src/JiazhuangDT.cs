using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 家装DT
	/// 
	/// </summary>
	public class JiazhuangDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 名称
		/// </summary>
		public string name;
        



		/// <summary>
		/// 类别
		/// </summary>
		public string type;
        



		/// <summary>
		/// 公司编号
		/// </summary>
		public int companysid;

		/// <summary>
		/// Fully qualified although the file imports System; same type as DateTime elsewhere.
		/// </summary>
		public System.DateTime regdate;

		/// <summary>
		/// 内容简介
		/// </summary>
		public string content;
        



		/// <summary>
		/// 设计师
		/// </summary>
		public string designer;
        
		/// <summary>
		/// Seven names; companysid is listed before regdate, as declared.
		/// </summary>
		public string allFields = "sid,name,type,companysid,regdate,content,designer";


	}
}
