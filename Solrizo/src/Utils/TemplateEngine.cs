using System;
using System.Text;
using System.Collections;

namespace Solrizo.Utils{
	/// <summary>
	/// 模板引擎
	/// </summary>
	public class TemplateEngine
	{		
		/// <summary>
		/// 构造函数
		/// 设定模板路径
		/// </summary>
		/// <param name="tempfile">模板路径</param>
		public TemplateEngine(string tempfile) : this(tempfile,"gb2312")
		{
			
		}
		
		/// <summary>
		/// 声明Hash表
		/// </summary>
		Hashtable hs = new Hashtable();

		/// <summary>
		/// 模板页面文本
		/// </summary>
		private string m_content = null;

		/// <summary>
		/// 构造函数
		/// 设定模板路径
		/// </summary>
		/// <param name="tempfile">模板路径</param>
		/// <param name="encoding">字符编码</param>
		public TemplateEngine(string tempfile,string encoding)
		{
			// The template is read once here, so later changes to the file are not seen by this
			// instance.
			m_content = FileUtils.GetContent(tempfile,encoding);
		}

		/// <summary>
		/// 设置变量值
		/// </summary>
		/// <param name="key">变量名称</param>
		/// <param name="keyvalue">变量值</param>
		public void SetVar(string key,string keyvalue)
		{
			// A repeated key replaces the earlier value, where Hashtable.Add alone would throw.
			if(hs.ContainsKey(key))
				hs.Remove(key);
			hs.Add(key,keyvalue);
		}
		/// <summary>
		/// 替换变量名称
		/// </summary>
		/// <param name="before">替换名称</param>
		/// <param name="after">替换值</param>
		public void Replace(string before,string after)
		{
			// This permanently edits the stored text before any $key$ substitution, so it affects
			// every later Content read.
			m_content = m_content.Replace(before,after);
		}
		/// <summary>
		/// 返回字符串
		/// </summary>
		public string Content{
			get{
				//将模板的内容加载到StringBuilder对像里
				StringBuilder strBuilder = new StringBuilder(m_content);
				//循环鼓替换文本内容
				//将控制器组装的内容加载到Hash表内使得内容与模板更加独立
				IDictionaryEnumerator enu = hs.GetEnumerator();
				string key = null;
				while(enu.MoveNext())
				{
					key = (string)enu.Key;
					// Placeholders are written "$name$". For example, SetVar("title","Home") turns
					// "$title$" into "Home". Hashtable order is undefined, so a value that itself
					// contains "$key$" may or may not be replaced.
					strBuilder.Replace("$"+key+"$",hs[key].ToString());
				}
				return strBuilder.ToString();
			}
				
			
		}
		/// <summary>
		/// 返回StringBuilder对象
		/// </summary>
		public StringBuilder SBContent{
			get{
				//将模板的内容加载到StringBuilder对像里
				StringBuilder strBuilder = new StringBuilder(m_content);
				//循环鼓替换文本内容
				//将控制器组装的内容加载到Hash表内使得内容与模板更加独立
				IDictionaryEnumerator enu = hs.GetEnumerator();
				string key = null;
				while(enu.MoveNext())
				{
					key = (string)enu.Key;
					// Each read builds a fresh builder from the unchanged template.
					strBuilder.Replace("$"+key+"$",hs[key].ToString());
				}
				return strBuilder;
			}
		}
	}
}
