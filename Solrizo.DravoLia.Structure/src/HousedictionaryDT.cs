namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 字典表DT
	/// 
	/// </summary>
	public class HousedictionaryDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 类别名称
		/// </summary>
		public string typename;
        



		/// <summary>
		/// 子类对应父类
		/// </summary>
		public int typesid;
        
		/// <summary>
		/// Three names: sid, typename, typesid; typesid points a child entry at its parent by sid.
		/// </summary>
		public string allFields = "sid,typename,typesid";


	}
}
