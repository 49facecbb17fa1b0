using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 个人会员DT
	/// 
	/// </summary>
	public class MemberpersonDT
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
		/// 电子邮箱
		/// </summary>
		public string email;
        



		/// <summary>
		/// 会员手机
		/// </summary>
		public string phone;
        



		/// <summary>
		/// 注册日期
		/// </summary>
		public DateTime regdate;
        



		/// <summary>
		/// 会员类型
		/// </summary>
		public int type;
        



		/// <summary>
		/// 审核状态
		/// </summary>
		public int state;
        



		/// <summary>
		/// 登录次数
		/// </summary>
		public int loginnum;
        



		/// <summary>
		/// 余额
		/// </summary>
		public double money;
        



		/// <summary>
		/// 是否阅读合同标志
		/// </summary>
		public string param1;
        



		/// <summary>
		/// String with no summary, between param1 and param3.
		/// </summary>
		public string param2;
        



		/// <summary>
		/// 参数3
		/// </summary>
		public string param3;
        
		/// <summary>
		/// Thirteen names in declaration order; money comes before the three string params.
		/// </summary>
		public string allFields = "sid,username,password,email,phone,regdate,type,state,loginnum,money,param1,param2,param3";


	}
}
