namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 模版DT
	/// 
	/// </summary>
	public class MobanDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 模版名称
		/// </summary>
		public string templatename;
        



		/// <summary>
		/// 具体内容
		/// </summary>
		public string templatecontent;
        
		/// <summary>
		/// Three names in declaration order.
		/// </summary>
		public string allFields = "sid,templatename,templatecontent";


	}
}
