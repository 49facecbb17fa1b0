namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 首页导航DT
	/// 
	/// </summary>
	public class PageindexDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// String with no summary, second in allFields.
		/// </summary>
		public string name;
        



		/// <summary>
		/// String, the last field.
		/// </summary>
		public string content;
        
		/// <summary>
		/// Three names in declaration order.
		/// </summary>
		public string allFields = "sid,name,content";


	}
}
