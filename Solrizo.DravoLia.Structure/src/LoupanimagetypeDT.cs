/*
 * Holds one property-image type record: an sid and a typename.
 */
namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 楼盘图片类型DT
	/// 
	/// </summary>
	public class LoupanimagetypeDT
	{
		
		
		
		
		public int sid;

		public string typename;
        
		public string allFields = "sid,typename";


	}
}
