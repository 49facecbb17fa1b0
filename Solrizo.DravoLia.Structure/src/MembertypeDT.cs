namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 会员类型表DT
	/// 
	/// </summary>
	public class MembertypeDT
	{
		
		
		
		
		/// <summary>
		/// stid
		/// </summary>
		public int sid;

		/// <summary>
		/// 类型名称
		/// </summary>
		public string typename;
        



		/// <summary>
		/// 会员编号
		/// </summary>
		public int typeid;
        
		/// <summary>
		/// The summary on sid says stid, but the field and this string both use sid.
		/// </summary>
		public string allFields = "sid,typename,typeid";


	}
}
