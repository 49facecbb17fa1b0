namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 中介公司DT
	/// 
	/// </summary>
	public class CompanyfdcDT
	{
		


		/// <summary>
		/// Record key, first in allFields as in every record here.
		/// </summary>
		public int sid;

		/// <summary>
		/// 公司名称
		/// </summary>
		public string name;
        



		/// <summary>
		/// 公司地址
		/// </summary>
		public string address;
        



		/// <summary>
		/// 公司资质
		/// </summary>
		public string zizhi;
        



		/// <summary>
		/// 网址
		/// </summary>
		public string url;
        



		/// <summary>
		/// 邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 公司LOGO
		/// </summary>
		public string logo;
        



		/// <summary>
		/// 电话
		/// </summary>
		public string tel;
        



		/// <summary>
		/// 公司简介
		/// </summary>
		public string content;
        



		/// <summary>
		/// 传真
		/// </summary>
		public string fax;
        



		/// <summary>
		/// Plain int with no meaning shown here; it sits between fax and param1 in allFields,
		/// matching its declaration place.
		/// </summary>
		public int type;
        



		/// <summary>
		/// 参数1
		/// </summary>
		public string param1;
        



		/// <summary>
		/// 参数2
		/// </summary>
		public string param2;
        
		/// <summary>
		/// Thirteen names in field declaration order; keep it in step with the fields when they
		/// change.
		/// </summary>
		public string allFields = "sid,name,address,zizhi,url,email,logo,tel,content,fax,type,param1,param2";


	}
}
