using System;
using System.Web.Security;

namespace Solrizo.Common
{
	/// <summary>
	/// 加密
	/// </summary>
	public class Cipher
	{
		/// <summary>
		/// MD5 加密，返回大写十六进制串，与论坛的 HashPasswordForStoringInConfigFile 相同
		/// </summary>
		public static string EncryptMD5(string plain)
		{
			return FormsAuthentication.HashPasswordForStoringInConfigFile(plain, "MD5");
		}
	}
}
