/*
 * Reads values by key from the application's appSettings configuration section; a missing key
 * yields null.
 */
namespace Solrizo.Utils{
	/// <summary>
	/// 操作Web配置的實用
	/// </summary>
	public class WebConfigManager : CommonConfManager {
		//-------------------------------------
		//構造函數
		//-------------------------------------
		public WebConfigManager(){
		}
		//-------------------------------------
		//方法實現
		//-------------------------------------
		public void SetValue(string strKeyName,string strValue){
		}
		public string GetValue(string strKeyName){
			return System.Configuration.ConfigurationSettings.AppSettings[strKeyName];
		}
	}
}
