namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 广告DT
	/// 
	/// </summary>
	public class AdmanageDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 广告标题
		/// </summary>
		public string name;
        



		/// <summary>
		/// 图片路径
		/// </summary>
		public string filename;
        



		/// <summary>
		/// 广告类型
		/// </summary>
		public int adtype;
        



		/// <summary>
		/// 备注
		/// </summary>
		public string beizhu;
        



		/// <summary>
		/// 价格
		/// </summary>
		public decimal price;
        



		/// <summary>
		/// 投放时间
		/// </summary>
		public int type;
        



		/// <summary>
		/// 宽度
		/// </summary>
		public int width;
        



		/// <summary>
		/// 高度
		/// </summary>
		public int height;
        
		/// <summary>
		/// Lists the nine public fields in declaration order, comma separated with no spaces;
		/// adding, renaming or reordering a field means editing this string to match.
		/// </summary>
		public string allFields = "sid,name,filename,adtype,beizhu,price,type,width,height";


	}
}
