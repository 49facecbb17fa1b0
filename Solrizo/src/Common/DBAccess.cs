using System;
using System.Data ;
using System.Web;
using System.Data.SqlClient;
using System.Configuration;


namespace Solrizo.Common
{
	/// <summary>
	/// Summary description for DBAccess.
	/// </summary>
	public class DBAccess : IDisposable
	{
		private SqlConnection connection;
		private string connectionString;

		#region constructors

		public DBAccess(string newConnectionString)
		{
			connectionString = newConnectionString;
			// The connection is created closed; each query method calls Open first.
			connection  = new SqlConnection(connectionString);
		}

		public DBAccess(SqlConnection newConnection) 
		{
			// The caller's connection is used as it is, not copied, so Dispose here also disposes
			// the caller's connection.
			connectionString = newConnection.ConnectionString ;
			connection = newConnection;
		}

		public DBAccess()
		{
			connectionString = ConfigurationSettings.AppSettings["ConnectionString"];
			connection  = new SqlConnection(connectionString);
		}
		#endregion

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
		}

		public SqlConnection Connection
		{
			get
			{
				return connection;
			}
		}


		/// <summary>
		/// Checks for a null object returned from ADO.
		/// </summary>
		public static bool IsDBNull (Object obj)
		{
			return Convert.IsDBNull(obj);
		}

		#region Open/Close/Dispose
		public void Close()
		{
			if (connection != null)
				connection.Close();
		}

		public void Dispose() 
		{
			if (connection != null)
			{
				connection.Dispose();
				// Close becomes a no-op after this. Open and the query methods do not check for
				// null, so the object cannot be reused after Dispose.
				connection = null;
			}
		}

		/// <summary>
		/// Opens only from Closed or Broken, so calling Open again on an open connection does
		/// nothing.
		/// </summary>
		public void Open ()
		{
			// Open connection.
			if ( (connection.State == System.Data.ConnectionState.Closed) || (connection.State == System.Data.ConnectionState.Broken) )
				connection.Open ();
		}
		#endregion

		#region INTCommand
		/// <summary>
		/// Returns a SqlCommand that returns a return code in a parameter named ReturnValue.
		/// May also have outgoing parameters.
		/// </summary>
		/// <param name="storedProcName">The name of the sproc.</param>
		/// <param name="parameters">An array of parameters to be passed to the sproc.</param>
		/// <returns></returns>
		public SqlCommand BuildIntCommand(string storedProcName, IDataParameter[] parameters)
		{
			SqlCommand command = BuildQueryCommand(storedProcName, parameters);
			// Added after the caller's parameters. The name must match the lookup in RunProcedure,
			// which reads the procedure's RETURN value from it.
			command.Parameters.Add(new SqlParameter("ReturnValue",
				SqlDbType.Int, 4, ParameterDirection.ReturnValue,
				false, 0, 0, string.Empty, DataRowVersion.Default, null));
			return command;
		}

		/// <summary>
		/// Builds a SqlCommand to retrieve records.
		/// </summary>
		/// <param name="storedProcName">The name of the sproc.</param>
		/// <param name="parameters">An array of parameters to be passed to the sproc.</param>
		/// <returns></returns>
		public SqlCommand BuildQueryCommand(string storedProcName, IDataParameter[] parameters)
		{
			SqlCommand command = new SqlCommand(storedProcName, connection);
			command.CommandType = CommandType.StoredProcedure;
			// Each item must be a SqlParameter or the cast throws. A parameter already added to
			// another command cannot be added again, so a parameter array cannot be reused across
			// two commands.
			foreach (SqlParameter parameter in parameters)
			{
				command.Parameters.Add(parameter);
			}

			return command;
		}
		#endregion

		#region run procedure
		/// <summary>
		/// Runs a stored procedure that takes parameters and returns a value.
		/// </summary>
		/// <param name="storedProcName">The name of the sproc.</param>
		/// <param name="parameters">An array of parameters to be passed to the sproc.</param>
		/// <param name="affectedRows">Rows affected.</param>
		/// <returns>A return value.</returns>
		public int RunProcedure (string storedProcName, IDataParameter[] parameters, out int affectedRows)
		{
			// Open connection.
			Open();

			SqlCommand command = BuildIntCommand (storedProcName, parameters );
			// The ReturnValue parameter is filled only once execution completes. The row count is
			// -1 when the procedure sets NOCOUNT ON.
			affectedRows = command.ExecuteNonQuery ();

			// A procedure with no RETURN statement still returns 0, so the cast always has an int
			// to read.
			int result = (int) command.Parameters["ReturnValue"].Value;

			return result;
		}

		/// <summary>
		/// Runs a stored procedure and returns a reader.
		/// </summary>
		/// <param name="storedProcName">The name of the sproc.</param>
		/// <param name="parameters">An array of parameters to be passed to the sproc.</param>
		/// <returns>SqlDataReader full of goodies.</returns>
		public SqlDataReader RunProcedure (string storedProcName, IDataParameter[] parameters)
		{
			// Open connection.
			Open();
			SqlDataReader reader;

			SqlCommand command = BuildQueryCommand(storedProcName, parameters);
			command.CommandType = System.Data.CommandType.StoredProcedure;
			// Closing this reader leaves the connection open; only one reader can be open on the
			// connection at a time.
			reader = command.ExecuteReader();

			return reader;
		}

		/// <summary>
		/// Runs a stored procedure and returns a reader.
		/// </summary>
		/// <param name="selectsql">The name of the sql.</param>
		/// <returns>SqlDataReader full of goodies.</returns>
		public SqlDataReader RunProcedure (string selectsql)
		{
			// Open connection.
			Open();
			SqlDataReader reader;

			SqlCommand command = new SqlCommand(selectsql,connection);
			command.CommandType = System.Data.CommandType.Text;

			// Closing the reader closes the shared connection; the next call reopens it through
			// Open because its state is then Closed.
			reader = command.ExecuteReader(CommandBehavior.CloseConnection);

			return reader;
		}

		public DataSet RunProcedure(string storedProcName, IDataParameter[] parameters, string tableName)
		{
			DataSet dataSet = new DataSet();
			// Open connection.
			Open();
			SqlDataAdapter sqlDA = new SqlDataAdapter();
			sqlDA.SelectCommand = BuildQueryCommand(storedProcName, parameters);
			// Fill leaves an already open connection open, since the adapter only closes
			// connections it opened itself.
			sqlDA.Fill(dataSet,tableName);

			return dataSet;
		}

		public DataTable RunProcedure(string SqlString, string TableName)
		{
			DataTable dataTable = new DataTable();
			dataTable.TableName = TableName;
			// Open connection.
			Open();
			SqlDataAdapter sqlDA = new SqlDataAdapter();
			SqlCommand sqlSelectCommand1 = new SqlCommand(SqlString, connection);
			sqlSelectCommand1.CommandType =  System.Data.CommandType.Text;
			sqlDA.SelectCommand = sqlSelectCommand1;
			sqlDA.Fill(dataTable);

			return dataTable;
		}

		/// <summary>
		/// Runs a stored procedure.  Returns results in a DataSet.
		/// </summary>
		/// <param name="storedProcName">The name of the sproc.</param>
		/// <param name="parameters">An array of parameters to be passed to the sproc.</param>
		/// <param name="dataSet">The DataSet used for the results.</param>
		/// <param name="tableName">The name of the table created inside the dataset.</param>
		public void RunProcedure (string storedProcName, IDataParameter[] parameters, DataSet dataSet, string tableName)
		{
			Open();
			SqlDataAdapter sqlDA = new SqlDataAdapter();
			// Rows are added to any existing table of this name in the DataSet; the ReturnValue
			// parameter is attached but not read here.
			sqlDA.SelectCommand = BuildIntCommand(storedProcName, parameters);
			sqlDA.Fill(dataSet, tableName);

		}
		#endregion

		#region get data
		public object RunSqlScalar (string selectsql)
		{
			// Open connection.
			Open ();
			SqlCommand myCommand = new SqlCommand(selectsql , connection);
			// The result is null when there are no rows, and DBNull when the first column of the
			// first row is NULL.
			object strResult = myCommand.ExecuteScalar();
			return strResult ;

		}

		#endregion
	}
}
