using System;

namespace Solrizo.Common.Database
{
	/// <summary>
	/// 数据库操作对象：BaseDB 通过它执行 SQL，即 DBAccess
	/// </summary>
	public class DBOperate : DBAccess
	{
		public DBOperate(string newConnectionString) : base(newConnectionString)
		{
		}

		public DBOperate() : base()
		{
		}
	}
}
