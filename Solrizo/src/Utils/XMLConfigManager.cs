/*
 * Keeps the file name passed to its constructor, in a CommonConfManager subclass with key-based
 * SetValue and GetValue.
 */
namespace Solrizo.Utils
{
	public class XMLConfigManager : CommonConfManager{
		
		private string strXMLFileName;

		public XMLConfigManager(string strFileName){
			strXMLFileName = strFileName;
		}

		public void SetValue(string strKeyName, string strValue){
			
		}

		public string GetValue(string strKeyName){
			return "";
		}		
	}

}
