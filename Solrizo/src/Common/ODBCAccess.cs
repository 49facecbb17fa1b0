/*
 * Runs text SQL over one ODBC connection, which Open creates from the connection string on first
 * use and reopens whenever it is Closed or Broken. Execute and both RunProcedure overloads call
 * Open first, then run a text command on that shared connection and return a row count, a filled
 * DataTable or a live reader. Closing a returned reader also closes the connection.
 */
using System;
using System.Data ;
using System.Data.Odbc;
using System.Data.OleDb;

namespace Solrizo.Common
{
	/// <summary>
	/// Summary description for ODBC.
	/// </summary>
	public class ODBCAccess : IDisposable 
	{
		private OdbcConnection  connect;
		/// <summary>
		/// The parameterless constructor keeps this default; the other constructor or the setter
		/// replaces it.
		/// </summary>
		private string connectionString = "DSN=qdpb";

		public ODBCAccess()
		{}

		public ODBCAccess(string sConnectString)
		{
			this.connectionString = sConnectString;
		}

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			// Read only when Open creates the connection, so a value set after the first Open does
			// not reach it.
			set
			{
				connectionString = value;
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
		public void Open ()
		{
			//创建与数据库的连接
			if (connect==null)
				connect = new OdbcConnection(this.connectionString);
			// Only a Closed or Broken connection goes on to be opened; any other state, such as
			// Open, returns at once.
			switch (connect.State )
			{
				case ConnectionState.Broken :
					break;
				case ConnectionState.Closed :
					break;
				default :
					return ;
			}
			connect.ConnectionTimeout = 60 ;
			connect.Open ();
		}

		public void Close()
		{
			if (connect==null)
				return;
			if (connect.State == ConnectionState.Broken || connect.State == ConnectionState.Closed) 
				return;
			connect.Close();
		}

		public void Dispose() 
		{
			if (connect != null)
			{
				connect.Dispose();
			}
		}

		#endregion

		#region run procedure

		public int Execute(string myExecuteQuery)
		{
			//创建与数据库的连接
			Open();

			OdbcCommand  myCommand = new OdbcCommand(myExecuteQuery,connect);

			return myCommand.ExecuteNonQuery(); 
		}

		public DataTable RunProcedure(string SqlString, string TableName)
		{
			//创建与数据库的连接
			Open();
			DataTable dataTable = new DataTable();
			dataTable.TableName = TableName;
			OdbcCommand sqlSelectCommand1 = connect.CreateCommand();
			sqlSelectCommand1.CommandText =SqlString;
			sqlSelectCommand1.CommandType =  System.Data.CommandType.Text;

			OdbcDataAdapter dataAdapter=new OdbcDataAdapter(sqlSelectCommand1); 
			dataAdapter.SelectCommand = sqlSelectCommand1;
			dataAdapter.Fill(dataTable);
			return dataTable;
		}

		public OdbcDataReader RunProcedure (string SqlString)
		{
			// Open connection.
			Open();
			OdbcCommand sqlSelectCommand1 = connect.CreateCommand();
			sqlSelectCommand1.CommandText =SqlString;
			sqlSelectCommand1.CommandType =  System.Data.CommandType.Text;
			OdbcDataReader dataReader;
			// Closing this reader closes connect too, and the next Open reopens it.
			dataReader = sqlSelectCommand1.ExecuteReader(CommandBehavior.CloseConnection);
			return dataReader;
		}

		#endregion
	}
}
