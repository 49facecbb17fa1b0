/*
 * Reads a whole text file into memory line by line under a named encoding, defaulting to gb2312.
 * Each line gets "\r\n" appended, so the result always ends with a line break when the file has
 * any lines, and LF-only files come back with CRLF endings.
 */
using System.IO;
using System.Text;

namespace Solrizo.Utils{
	/// <summary>
	/// 文件实用接口
	/// </summary>
	public class FileUtils
	{
		public FileUtils()
		{
		}
		/// <summary>
		/// 获取文件内容
		/// </summary>
		/// <param name="filename">文件名称</param>
		/// <returns>string</returns>
		public static string GetContent(string filename)
		{
			// Uses gb2312 as the default encoding.
			return GetContent(filename,"gb2312");
		}
		/// <summary>
		/// 获取文件内容
		/// </summary>
		/// <param name="filename">文件名称</param>
		/// <param name="encoding">文件编码</param>
		/// <returns>string</returns>
		public static string GetContent(string filename,string encoding)
		{
			StringBuilder strValue = new StringBuilder();
			StreamReader  Reader   = new StreamReader(filename,Encoding.GetEncoding(encoding));
			string        strLine  = null;
			// ReadLine strips the line ending, which is why one is added back; an empty file
			// returns an empty string.
			while((strLine = Reader.ReadLine()) != null)
			{
				strValue.Append(strLine+"\r\n");
			}
			Reader.Close();
			return strValue.ToString();
		}
		/// <summary>
		/// 获取文件SB内容
		/// </summary>
		/// <param name="filename">文件名称</param>
		/// <param name="encoding">文件编码</param>
		/// <returns>StringBuilder</returns>
		public static StringBuilder GetSBContent(string filename,string encoding)
		{
			// Same read as GetContent, but hands back the builder so callers can keep editing it.
			StringBuilder    strValue = new StringBuilder();
			StreamReader     Reader   = new StreamReader(filename,Encoding.GetEncoding(encoding));
			string           strLine  = null;
			while((strLine = Reader.ReadLine()) != null)
			{
				strValue.Append(strLine+"\r\n");
			}
			Reader.Close();
			return strValue;
		}
	}
}
