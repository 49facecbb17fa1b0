/*
 * Holds one property-listing message record as public fields, with no methods or checks.
 */
using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘留言DT
	/// 
	/// </summary>
	public class LouliuyanDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		public string youke;
        



		public string content;
        



		public DateTime wtime;
        



		public int lousid;
        
		/// <summary>
		/// Names the five fields above, comma-separated, in declaration order.
		/// </summary>
		public string allFields = "sid,youke,content,wtime,lousid";


	}
}
