namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 地区DT
	/// 
	/// </summary>
	public class ZoneDT
	{
		
		
		
		
		/// <summary>
		/// Record key.
		/// </summary>
		public int sid;

		/// <summary>
		/// 区域名称
		/// </summary>
		public string zonename;
        
		/// <summary>
		/// Two names: sid, zonename.
		/// </summary>
		public string allFields = "sid,zonename";


	}
}
