using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 律师表DT
	/// 
	/// </summary>
	public class LawcompanyDT
	{
		
		
		
		
		/// <summary>
		/// Record key, first in allFields.
		/// </summary>
		public int sid;

		/// <summary>
		/// 公司名称
		/// </summary>
		public string username;
        



		/// <summary>
		/// 公司密码
		/// </summary>
		public string password;
        



		/// <summary>
		/// 律师团队带头人
		/// </summary>
		public string name;
        



		/// <summary>
		/// 座机号码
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
		/// 邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 公司网址
		/// </summary>
		public string url;
        



		/// <summary>
		/// 公司简介
		/// </summary>
		public string content;
        



		/// <summary>
		/// 服务范围
		/// </summary>
		public string service;
        



		/// <summary>
		/// 注册日期
		/// </summary>
		public DateTime regdate;
        



		/// <summary>
		/// 公司Logo
		/// </summary>
		public string logo;
        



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
		/// Sixteen names in declaration order, from sid through the three string params.
		/// </summary>
		public string allFields = "sid,username,password,name,phone,fax,address,email,url,content,service,regdate,logo,param1,param2,param3";


	}
}
