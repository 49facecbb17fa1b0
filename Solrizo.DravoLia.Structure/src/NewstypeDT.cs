namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 新闻类别表DT
	/// 
	/// </summary>
	public class NewstypeDT
	{
		
		
		
		
		/// <summary>
		/// Record key.
		/// </summary>
		public int sid;

		/// <summary>
		/// 类别名称
		/// </summary>
		public string typename;
        



		/// <summary>
		/// 父类编号
		/// </summary>
		public int typeparent;
        
		/// <summary>
		/// Three names; typeparent holds a parent's number as an int.
		/// </summary>
		public string allFields = "sid,typename,typeparent";


	}
}
