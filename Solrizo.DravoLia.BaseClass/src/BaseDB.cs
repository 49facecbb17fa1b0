using System;
using System.Data;
using System.Data.SqlClient;
using Solrizo.Common.Database;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 数据访问类的基类：通过 DBOperate 执行 SQL
	/// </summary>
	public class BaseDB
	{
		private DBOperate oper;

		protected BaseDB(DBOperate oper)
		{
			this.oper = oper;
		}

		/// <summary>
		/// 执行 INSERT/UPDATE/DELETE，返回影响的行数
		/// </summary>
		protected int ExecuteForInt(string sql)
		{
			oper.Open();
			SqlCommand command = new SqlCommand(sql, oper.Connection);
			return command.ExecuteNonQuery();
		}

		/// <summary>
		/// 执行查询，返回结果表
		/// </summary>
		protected DataTable ExecuteForDataTable(string sql)
		{
			return oper.RunProcedure(sql, "Table");
		}
	}
}
