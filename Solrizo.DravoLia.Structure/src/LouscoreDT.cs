/*
 * Holds one property-score record as public fields: several double scores, the listing's lousid
 * and an ip string.
 */
namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘评分主表DT
	/// 
	/// </summary>
	public class LouscoreDT
	{
		
		
		
		
		public int sid;

		public double price;
        



		public double traffic;
        



		public double invironment;
        



		public double housetype;
        



		public double wuye;
        



		public double quality;
        



		public double param1;
        



		/// <summary>
		/// Stored as given; nothing in this class computes it from the other scores.
		/// </summary>
		public double avescore;
        



		/// <summary>
		/// 楼盘编号
		/// </summary>
		public int lousid;
        



		/// <summary>
		/// IP地址
		/// </summary>
		public string ip;
        
		public string allFields = "sid,price,traffic,invironment,housetype,wuye,quality,param1,avescore,lousid,ip";


	}
}
