namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 系统模块DT
	/// 
	/// </summary>
	public class HousesysmoduleDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 模块所属
		/// </summary>
		public string type;
        



		/// <summary>
		/// 模块名
		/// </summary>
		public string name;
        



		/// <summary>
		/// 模块代码
		/// </summary>
		public string code;
        
		/// <summary>
		/// Four names: sid, type, name, code, in declaration order.
		/// </summary>
		public string allFields = "sid,type,name,code";


	}
}
