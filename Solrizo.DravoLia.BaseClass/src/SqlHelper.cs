/*
 * Runs one command per call on a new connection made from the connection string, which the using
 * block closes before the method returns. CreateCommand attaches the given parameters.
 * ExecuteDataset lets SqlDataAdapter.Fill open and close the connection, while ExecuteNonQuery
 * opens it itself and returns the affected-row count.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Solrizo.DravoLia.BaseClass
{
	/// <summary>
	/// 执行 SQL 的静态方法
	/// </summary>
	public class SqlHelper
	{
		private static SqlCommand CreateCommand(SqlConnection connection, CommandType commandType, string commandText, SqlParameter[] commandParameters)
		{
			SqlCommand command = new SqlCommand(commandText, connection);
			command.CommandType = commandType;
			// A SqlParameter can be in only one command's collection, so passing the same
			// parameter objects to a second call throws.
			foreach (SqlParameter parameter in commandParameters)
				command.Parameters.Add(parameter);
			return command;
		}

		public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				DataSet ds = new DataSet();
				new SqlDataAdapter(CreateCommand(connection, commandType, commandText, commandParameters)).Fill(ds);
				return ds;
			}
		}

		public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return CreateCommand(connection, commandType, commandText, commandParameters).ExecuteNonQuery();
			}
		}
	}
}
