using System;

namespace Solrizo.DravoLia.Structure
{
	/// <summary>
	/// 新闻DT
	/// 
	/// </summary>
	public class NewsDT
	{
		
		
		
		
		/// <summary>
		/// sid
		/// </summary>
		public int sid;

		/// <summary>
		/// 新闻的标题
		/// </summary>
		public string title;
        



		/// <summary>
		/// 新闻的具体内容
		/// </summary>
		public string content;
        



		/// <summary>
		/// 新闻的发布日期
		/// </summary>
		public DateTime pubdate;
        



		/// <summary>
		/// 新闻是否置顶
		/// </summary>
		public int istop;
        



		/// <summary>
		/// 新闻的类别编号
		/// </summary>
		public int typeid;

		/// <summary>
		/// 新闻图片路径
		/// </summary>
		public string imgpath;
        



		/// <summary>
		/// 发布人
		/// </summary>
		public string pubname;
        



		/// <summary>
		/// 是否是审核新闻
		/// </summary>
		public int isvalid;
        



		/// <summary>
		/// Int with no summary, listed after isvalid.
		/// </summary>
		public int clicknum;
        



		/// <summary>
		/// 文件路径
		/// </summary>
		public string filename;
        



		/// <summary>
		/// 信息来源
		/// </summary>
		public string derivation;
        
		/// <summary>
		/// Twelve names in declaration order; clicknum is listed between isvalid and filename.
		/// </summary>
		public string allFields = "sid,title,content,pubdate,istop,typeid,imgpath,pubname,isvalid,clicknum,filename,derivation";


	}
}
