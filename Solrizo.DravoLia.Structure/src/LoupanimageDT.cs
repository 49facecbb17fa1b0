/*
 * Holds one property-image record as public fields, with no methods; allFields names them in
 * declaration order.
 */
namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘图片DT
	/// 
	/// </summary>
	public class LoupanimageDT
	{
		
		
		
		
		public int sid;

		public int loupanid;
        



		public string filename;
        



		public int typeid;
        



		public int isvalid;
        
		public string allFields = "sid,loupanid,filename,typeid,isvalid";


	}
}
