/*
 * Holds one short-message record as public fields, set and read directly by callers, with no
 * methods or checks.
 */
using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 短信息表DT
	/// 
	/// </summary>
	public class HousesysmessageDT
	{
		
		
		
		
		public int sid;

		public string title;
        



		public string content;
        



		public DateTime senddate;
        



		public string member;
        



		public int isqun;
        



		public string param1;
        
		/// <summary>
		/// Names the seven fields above, comma-separated, in declaration order.
		/// </summary>
		public string allFields = "sid,title,content,senddate,member,isqun,param1";


	}
}
