/*
 * Holds one record pairing a scoreid with an ip string, with no methods.
 */
namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘评分对应IPDT
	/// 
	/// </summary>
	public class LouscoreipDT
	{
		
		
		
		
		public int sid;

		public int scoreid;
        



		public string ip;
        
		public string allFields = "sid,scoreid,ip";


	}
}
