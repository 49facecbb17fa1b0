namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 家装图片DT
	/// 
	/// </summary>
	public class JiazhuangpicDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 路径
		/// </summary>
		public string name;
        



		/// <summary>
		/// 家装sid
		/// </summary>
		public int jiazhsid;

		/// <summary>
		/// Declared as a string, with no summary.
		/// </summary>
		public string type;
        
		/// <summary>
		/// Four names in declaration order; jiazhsid comes before type.
		/// </summary>
		public string allFields = "sid,name,jiazhsid,type";


	}
}
