/*
 * Holds one basic-information record of integer counters and string parameters as public fields;
 * nothing here sets or updates them.
 */
namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 基本信息DT
	/// 
	/// </summary>
	public class SysteminfoDT
	{
		
		
		
		
		public int sid;

		public int gerennum;
        



		public int zhjnum;
        



		public string param1;
        



		public string param2;
        



		public string param3;
        



		public int num1;
        



		public int num2;
        



		public int num3;
        
		/// <summary>
		/// Names the nine fields above in declaration order.
		/// </summary>
		public string allFields = "sid,gerennum,zhjnum,param1,param2,param3,num1,num2,num3";


	}
}
