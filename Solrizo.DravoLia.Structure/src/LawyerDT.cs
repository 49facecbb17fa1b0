namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 律师个人DT
	/// 
	/// </summary>
	public class LawyerDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 会员账号
		/// </summary>
		public string username;
        



		/// <summary>
		/// 会员密码
		/// </summary>
		public string password;
        



		/// <summary>
		/// 真实姓名
		/// </summary>
		public string name;
        



		/// <summary>
		/// 手机号码
		/// </summary>
		public string phone;
        



		/// <summary>
		/// 传真
		/// </summary>
		public string fax;
        



		/// <summary>
		/// 公司地址
		/// </summary>
		public string address;
        



		/// <summary>
		/// 电子邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 公司网址
		/// </summary>
		public string url;
        



		/// <summary>
		/// 个人简介
		/// </summary>
		public string content;
        



		/// <summary>
		/// 个人照片
		/// </summary>
		public string logo;
        



		/// <summary>
		/// 咨询统计
		/// </summary>
		public int asksum;
        



		/// <summary>
		/// 回答统计
		/// </summary>
		public int answersum;
        



		/// <summary>
		/// 参数1
		/// </summary>
		public string param1;
        



		/// <summary>
		/// 参数2
		/// </summary>
		public string param2;
        



		/// <summary>
		/// 参数3
		/// </summary>
		public string param3;
        
		/// <summary>
		/// Sixteen names in declaration order; asksum and answersum are ints between logo and
		/// param1.
		/// </summary>
		public string allFields = "sid,username,password,name,phone,fax,address,email,url,content,logo,asksum,answersum,param1,param2,param3";


	}
}
