using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 经济人会员DT
	/// 
	/// </summary>
	public class MembercompanyDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 经纪会员用户名
		/// </summary>
		public string username;
        



		/// <summary>
		/// 经纪会员密码
		/// </summary>
		public string password;
        



		/// <summary>
		/// 公司名称
		/// </summary>
		public string name;
        



		/// <summary>
		/// 公司邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 公司座话
		/// </summary>
		public string phone;
        



		/// <summary>
		/// 用户提示问题
		/// </summary>
		public string question;
        



		/// <summary>
		/// 用户问题答案
		/// </summary>
		public string answer;
        



		/// <summary>
		/// 用户权限列表
		/// </summary>
		public string permlist;
        



		/// <summary>
		/// 注册时间
		/// </summary>
		public DateTime regdate;
        



		/// <summary>
		/// 用户类型
		/// </summary>
		public int type;
        



		/// <summary>
		/// 审核状态
		/// </summary>
		public int state;
        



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
		/// 登录次数
		/// </summary>
		public int loginnum;
        



		/// <summary>
		/// 余额
		/// </summary>
		public double money;
        
		/// <summary>
		/// Seventeen names in declaration order; money is a double, listed last.
		/// </summary>
		public string allFields = "sid,username,password,name,email,phone,question,answer,permlist,regdate,type,state,param1,param2,param3,loginnum,money";


	}
}
