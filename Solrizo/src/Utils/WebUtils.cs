/*
 * Holds URL helpers and a key/value packet format. Pairs are joined as key=value with "&", values
 * URL-encoded, and then the whole string is URL-encoded again; UnPack reverses both steps into a
 * Hashtable.
 */
using System;
using System.Web;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;

namespace Solrizo.Utils{
	/// <summary>
	/// Web实用接口
	/// </summary>
	public class WebUtils
	{
		public WebUtils()
		{

		}
		/// <summary>
		/// 获得 URL 中的路径
		/// </summary>
		/// <param name="path"></param>
		public static string GetUrlPath(string path)
		{
			// Drops everything from the last "/" onward; e.g. "/a/b.aspx" gives "/a". The path
			// must contain a "/".
			return path.Substring(0,path.LastIndexOf("/"));
		}
		/// <summary>
		/// 构造Packet对象
		/// </summary>
		private Hashtable hs = null;
		/// <summary>
		/// 添加Packet键值对
		/// </summary>
		public void add(string key,string keyValue){
			if(hs == null)
				hs = new Hashtable();
			// Hashtable.Add throws on a duplicate key.
			hs.Add(key,keyValue);
		}
		/// <summary>
		/// 包装Packet键值对
		/// </summary>
		public string Pack(){
			return Pack(hs);
		}
		/// <summary>
		/// 包装Packet键值对
		/// </summary>
		/// <param name="hs"></param>
		public static string Pack(Hashtable hs){
			// An empty or missing table packs to null, not to an empty string.
			if(hs == null || hs.Count == 0)
				return null;
			StringBuilder strPack = null;
			IDictionaryEnumerator enu = hs.GetEnumerator();
			while(enu.MoveNext()){
				if(strPack == null)
					strPack = new StringBuilder();
				else
					strPack.Append("&");
				// Pair order follows the Hashtable and is not fixed. Only the value is encoded, so
				// an "=" or "&" inside a value cannot break the split in UnPack.
				strPack.Append(enu.Key + "=" + HttpUtility.UrlEncode(enu.Value.ToString()));
			}			
			// The second encoding makes the packet a single URL-safe token; e.g. {a: "x y"}
			// becomes "a=x+y", then "a%3dx%2by".
			return HttpUtility.UrlEncode(strPack.ToString());
		}
		/// <summary>
		/// 解析PACKET到HASHTABLE中
		/// </summary>
		/// <param name="strPack"></param>
		public static Hashtable UnPack(string strPack){
			if(strPack == null)
				return null;
			// Undoes the outer encoding; the values stay encoded until they are split out.
			string      strPackValue = HttpUtility.UrlDecode(strPack);
			string[]    strPackArr   = Regex.Split(strPackValue, "&");
			Hashtable   hsValue      = new Hashtable();
			for(int i=0;i<strPackArr.Length;i++){
				string[] strItem = Regex.Split(strPackArr[i],"=");
				// Pieces without an "=" are skipped, and a repeated key makes Add throw.
				if(strItem.Length >= 2){
					hsValue.Add(strItem[0],HttpUtility.UrlDecode(strItem[1]));
				}			
			}		
			return hsValue;
		}
	}
}
