namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 房屋装修DT
	/// 
	/// </summary>
	public class FitmentDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 类别名称
		/// </summary>
		public string fitmentname;
        
		/// <summary>
		/// Only two fields, so this string is the whole record: sid then fitmentname.
		/// </summary>
		public string allFields = "sid,fitmentname";


	}
}
