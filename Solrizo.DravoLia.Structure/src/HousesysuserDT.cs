/*
 * Holds one system-user record as plain public fields, with no methods or checks.
 */
using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 系统用户DT
	/// 
	/// </summary>
	public class HousesysuserDT
	{
		
		
		
		
		public int sid;

		public string username;
        



		public string password;
        



		public string permitlist;
        



		public DateTime regdate;
        
		/// <summary>
		/// Names the five fields above in declaration order.
		/// </summary>
		public string allFields = "sid,username,password,permitlist,regdate";


	}
}
