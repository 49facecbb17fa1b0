using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 管理员备注DT
	/// 
	/// </summary>
	public class MessageadminDT
	{
		
		
		
		
		/// <summary>
		/// Record key.
		/// </summary>
		public int sid;

		/// <summary>
		/// 备注信息
		/// </summary>
		public string message;
        



		/// <summary>
		/// 会员编号
		/// </summary>
		public int memsid;

		/// <summary>
		/// 会员名称
		/// </summary>
		public string memname;
        



		/// <summary>
		/// 发送日期
		/// </summary>
		public DateTime mesdate;
        



		/// <summary>
		/// 参数1
		/// </summary>
		public string param1;
        



		/// <summary>
		/// 参数2
		/// </summary>
		public string param2;
        
		/// <summary>
		/// Seven names in declaration order; memsid is an int, memname a string.
		/// </summary>
		public string allFields = "sid,message,memsid,memname,mesdate,param1,param2";


	}
}
