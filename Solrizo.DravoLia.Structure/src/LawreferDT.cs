using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 律师提问DT
	/// 
	/// </summary>
	public class LawreferDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 咨询标题
		/// </summary>
		public string title;
        



		/// <summary>
		/// 问题内容
		/// </summary>
		public string content;
        



		/// <summary>
		/// 提问日期
		/// </summary>
		public DateTime askdate;
        



		/// <summary>
		/// 用户名
		/// </summary>
		public string username;
        



		/// <summary>
		/// 联系方式
		/// </summary>
		public string userlink;
        



		/// <summary>
		/// 律师回复内容
		/// </summary>
		public string reply;
        



		/// <summary>
		/// 回复人
		/// </summary>
		public string replyuser;
        



		/// <summary>
		/// 回复日期
		/// </summary>
		public DateTime replydate;
        



		/// <summary>
		/// String with no summary, listed after replydate.
		/// </summary>
		public string param1;
        



		/// <summary>
		/// Last field, a string.
		/// </summary>
		public string param2;
        
		/// <summary>
		/// Eleven names in declaration order; replydate is a DateTime like askdate.
		/// </summary>
		public string allFields = "sid,title,content,askdate,username,userlink,reply,replyuser,replydate,param1,param2";


	}
}
