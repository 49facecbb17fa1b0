/*
 * Stores and reads string values under one registry key path beneath HKEY_LOCAL_MACHINE. Writing
 * creates any missing levels of the path on the way down; reading never creates anything and
 * returns null when the key or value is missing.
 */
using System;
using Microsoft.Win32;
using System.Text.RegularExpressions;

namespace Solrizo.Utils{
	/// <summary>
	/// 操作注册表的实用类
	/// </summary>
	public class RegConfigManager : CommonConfManager
	{
		private string strRegItemName= null;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="strRegName">注册表项名称</param>
		public RegConfigManager(string strRegName)
		{
			strRegItemName=strRegName;
		}
		/// <summary>
		/// 设置值
		/// </summary>
		/// <param name="strKeyName">键名</param>
		/// <param name="strValue">键值</param>
		public void SetValue(string strKeyName,string strValue)
		{
			RegistryKey regLocalMachine= null;
			RegistryKey regUpdate= null;
			// Splits the path on backslashes; e.g. "Software\App" gives "Software" then "App",
			// walked one level at a time.
			string[] strRoot=Regex.Split(strRegItemName,"\\\\");
			for(int i=0;i<strRoot.Length;i++)
			{
				if(i==0)
				{
					// The first level is opened writable under HKEY_LOCAL_MACHINE and created if
					// absent.
					regLocalMachine=Registry.LocalMachine.OpenSubKey(strRoot[i],true);
					if(regLocalMachine==null)
						regLocalMachine=Registry.LocalMachine.CreateSubKey(strRoot[i]);
				}
				else
				{
					// Keeps the parent so a missing child can be created under it.
					regUpdate=regLocalMachine;
					regLocalMachine=regLocalMachine.OpenSubKey(strRoot[i],true);

					if(regLocalMachine==null)
						regLocalMachine=regUpdate.CreateSubKey(strRoot[i]);
				}
			}
			regLocalMachine.SetValue(strKeyName,strValue);
		}
		/// <summary>
		/// 获得值
		/// </summary>
		/// <param name="strKeyName">键名</param>
		/// <returns>string</returns>
		public string GetValue(string strKeyName)
		{
			// Opens the full path read-only in one call.
			RegistryKey regLocalMachine=Registry.LocalMachine.OpenSubKey(strRegItemName,false);			
			if(regLocalMachine!=null)
			{
				object objValue=regLocalMachine.GetValue(strKeyName);
				if(objValue!=null)
				{
					// Any stored value type is turned into its string form.
					return Convert.ToString(objValue);
				}
			}						
			return null;
		}
	}
}
