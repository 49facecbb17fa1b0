/*
 * Contract for storing and reading string configuration values by key name.
 */
namespace Solrizo.Utils
{
	public interface CommonConfManager
	{
		void SetValue(string strKeyName, string strKeyValue);

		/// <param name="strKeyName">属性名</param>
		string GetValue(string strKeyName);

	}
}
