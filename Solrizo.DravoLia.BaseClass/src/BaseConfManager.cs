using System;
using Solrizo.Utils;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 站点配置：读取 web.config 的 appSettings
	/// </summary>
	public class BaseConfManager
	{
		public static string GetKeyValue(string key)
		{
			return new WebConfigManager().GetValue(key);
		}

		/// <summary>
		/// 数据库连接串，与 DBAccess 的默认连接同一设置
		/// </summary>
		public static string GetConnectionStr()
		{
			return GetKeyValue("ConnectionString");
		}

		/// <summary>
		/// 应用程序的虚拟目录
		/// </summary>
		public static string GetAppName()
		{
			return GetKeyValue("AppName");
		}

		/// <summary>
		/// 上传图片的目录
		/// </summary>
		public static string GetImagePath()
		{
			return GetKeyValue("imagePath");
		}
	}
}
