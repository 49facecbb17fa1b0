/*
 * Wraps one SqlConnection per instance, built from the "SQLConnString" app setting, and runs
 * either raw SQL strings or prepared SqlCommand objects against it. Most methods attach the
 * command to the shared connection, open it, execute, and close it again in a finally block. The
 * int-returning methods catch every exception and return -99, while the DataSet and
 * stored-procedure methods let exceptions propagate. Methods that return a SqlDataReader leave the
 * connection open with CommandBehavior.CloseConnection, so the caller must close that reader
 * before using the same instance again, because every other method calls Open on the same
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;

namespace BbsDB
{

	/// <summary>
	/// BbsDB 的摘要说明。
	/// </summary>
	public class BbsDB
	{
		public BbsDB()
		{
		
		}
		/// <summary>
		/// Read once when the type is first used and shared by all instances; if the setting is
		/// absent this is null and connecting fails.
		/// </summary>
		protected static string strConn=System.Configuration.ConfigurationSettings.AppSettings["SQLConnString"];
		/// <summary>
		/// Each instance owns exactly one connection, reused by every method below.
		/// </summary>
		protected SqlConnection myConn=new SqlConnection(strConn);
		protected static string  mySql;
		/// <summary>
		/// Stays null unless OpenDebug assigns it, so debug output is off by default.
		/// </summary>
		private System.IO.TextWriter Debug_Output;
		private bool JudgeDebug()
		{
			bool Debug=false;
			string Debug_reg=System.Configuration.ConfigurationSettings.AppSettings["BbsNet.Debug"];
			// The match is exact and case-sensitive: "True" or "TRUE" leave debugging disabled.
			Debug=(Debug_reg!=null && Debug_reg.Equals("true"))?true:false;
			return Debug;
		}

		/// <summary>
		/// 程序调试方法
		/// </summary>
		/// <param name="Debug_Infor">可读对象,根据方法，假设为DataSet 、string型等。</param>
		private void debug(object Debug_Infor)
		{

			if (Debug_Output!=null)
			{
			}
		}
	    /// <summary>
	    /// The writer is kept only when the config switch is "true"; otherwise the call has no
	    /// effect.
	    /// </summary>
	    public void  OpenDebug(TextWriter Do_Output)
		{
			if(JudgeDebug())
				Debug_Output=Do_Output;
		
		}
		/// <summary>
		/// 该方法用来执行一般的SQL添加，修改，删除等语句(DataBase.cs)
		/// </summary>
		/// <param name="mySql">Insert、Update、Delete语句,返回类型：int</param>
		/// <returns></returns>
		public int ExecuteSql(string mySql)
		{
			debug("现在执行的是BbsDB中的ExecuteSql(string)方法，返回类型为：int ");
			SqlCommand myCmd=new SqlCommand(mySql,myConn);
			try
			{
				debug("执行语句为："+mySql);
				myConn.Open();
				// Returns the number of affected rows as reported by ExecuteNonQuery, which can
				// also be -1 for statements that affect no rows, such as a SELECT.
				return myCmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				// -99 is the failure sentinel for all int-returning methods here; callers must
				// test for it, since no exception reaches them.
				return -99;
			}
			finally
			{
				myCmd.Dispose();
				myConn.Close();
			}
		}
		/// <summary>
		/// 该方法用来执行带参数的一般的SQL添加，修改，删除等语句(DataBase.cs)
		/// </summary>
		/// <param name="scmd">SqlCommand的实例,返回类型：int</param>
		/// <returns></returns>
		public int ExecuteSql(SqlCommand scmd)
		{ 
			debug("现在执行的是BbsDB中的ExecuteSql(SqlCommand)方法，返回类型为：int "); 
			// Any connection already set on the caller's command is replaced by this instance's
			// connection.
			scmd.Connection=myConn;
			try
			{
				debug("执行语句为："+scmd.CommandText.ToString());
				myConn.Open();
				return scmd.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				return -99;
			}
			finally
			{
				// The caller's command is disposed here, whether or not execution succeeded.
				scmd.Dispose();
				myConn.Close();
			}
		}
		/// <summary>
		/// 该方法用来检查一般SQL语句是否可以执行。
		/// </summary>
		/// <param name="mySql">需要执行的语句,返回类型：int</param>
		/// <returns></returns>
		public int ExecScalar(string mySql)
		{
			debug("现在执行的是BbsDB中的ExecScalar(mySql)方法，返回类型为：int ");
			SqlCommand myCmd=new SqlCommand(mySql,myConn);
			try
			{
				debug("执行语句为："+mySql);
				myConn.Open();
				SqlDataReader reader=myCmd.ExecuteReader();
				// Only tests whether at least one row exists: a query matching three rows gives 1,
				// one matching none gives 0. The reader is not closed explicitly; closing the
				// connection in finally ends it.
				if(reader.Read()==true)
					return 1;
				else
					return 0;
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				return -99;
			}
			finally
			{
				myCmd.Dispose();
				myConn.Close();
			}
		}
		/// <summary>
		/// 该方法用来检查一般SQL语句是否可以执行。
		/// </summary>
		/// <param name="scmd">SqlCommand的实例,返回类型：int</param>
		/// <returns></returns>
		public int ExecScalar(SqlCommand scmd)
		{
			debug("现在执行的是BbsDB中的ExecScalar(SqlCommand)方法，返回类型为：int ");
			scmd.Connection=myConn;
			try
			{
				debug("执行语句为："+scmd.CommandText.ToString());
				myConn.Open();
				SqlDataReader reader=scmd.ExecuteReader();
				if(reader.Read()==true)
					return 1;
				else
					return 0;
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				return -99;
			}
			finally
			{
				scmd.Dispose();
				myConn.Close();
			}
		}
		/// <summary>
		/// 对字符串进行加引号
		/// </summary>
		/// <param name="str">要加引号原字符串,返回类型：string</param>
		/// <returns></returns>
		public string str(string str)
		{			
			// Wraps the text in single quotes after turning each inner single quote into a double
			// quote, e.g. O'Brien becomes 'O"Brien'.
			string st="'"+str.Replace("'","\"")+"'";
			return st;
		}
		/// <summary>
		/// 该方法用来替换字符串中单引号为双引号(既sql语句中引号要成对出现)，以便进行查询和其它任何有条件的语句操作
		/// </summary>
		/// <param name="str">要替换掉字符串中单引号,返回类型：string</param>
		/// <returns></returns>
		public string sear(string str)
		{			
			// Same replacement as str but without adding surrounding quotes, e.g. it's becomes
			// it"s.
			string st=str.Replace("'","\"");
			return st;
		}
		/// <summary>
		/// 执行sql语句Select 返回一个DataSet
		/// </summary>
		/// <param name="mySql">要执行的sql语句</param>
		/// <param name="myTable">要返回的表</param>
		/// <returns></returns>
		public DataSet  ExecuteSqlDs(string mySql,string myTable)
		{
			debug("现在执行的是BbsDB中的ExecuteSqlDs(string,string)方法，返回类型为：DataSet ");
			SqlDataAdapter myAdapter=new SqlDataAdapter(mySql,myConn);
			DataSet 	myDs=new DataSet() ;
			try
			{
				debug("执行语句为："+mySql);
				myConn.Open();
				// The results land in a table named myTable inside a new DataSet; on error the
				// exception is rethrown after the debug call.
				myAdapter.Fill(myDs,myTable);
				return myDs;				
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				throw;
			}
			finally
			{
				myAdapter.Dispose();
				myConn.Close();
			}	
		}
		/// <summary>
		/// 执行sql语句Select 返回一个DataSet
		/// </summary>
		/// <param name="scmd">要执行的sql语句</param>
		/// <param name="myTable">要返回的表</param>
		/// <returns></returns>
		public DataSet  ExecuteSqlDs(SqlCommand scmd,string myTable)
		{
			debug("现在执行的是BbsDB中的ExecuteSqlDs(SqlCommand,string)方法，参数类型为SqlCommand，返回类型为：DataSet ");
			scmd.Connection=myConn;
			SqlDataAdapter myAdapter=new SqlDataAdapter();
			// The caller's command becomes the adapter's SelectCommand; the adapter is not
			// disposed here.
			myAdapter.SelectCommand=scmd;
			DataSet 	myDs=new DataSet() ;
			try
			{
				debug("执行语句为："+scmd.CommandText.ToString());
				myConn.Open();
				myAdapter.Fill(myDs,myTable);
				return myDs;				
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				throw;
			}
			finally
			{
				myConn.Close();
			}
		}
		/// <summary>
		/// 执行sql语句 带有重载值
		/// </summary>
		/// <param name="mySql"></param>
		/// <param name="repeatestr1"></param>
		/// <param name="repeatestr2"></param>
		/// <returns></returns>
		public DataSet  ExecuteSqlDsReapter(string mySql,int repeatestr1,int repeatestr2,string myTable)
		{
			debug("现在执行的是BbsDB中的ExecuteSqlDsReapter(string,int,int,string)方法，返回类型为：DataSet ");
			SqlCommand myCmd=new SqlCommand(mySql,myConn);
			SqlDataAdapter myAdapter=new SqlDataAdapter(myCmd);
			DataSet 	myDs=new DataSet() ;
			try
			{
				debug("执行语句为："+mySql);
				// Fill skips the first repeatestr1 rows and keeps at most repeatestr2, e.g. 20 and
				// 10 load rows 21 to 30. With no explicit Open, Fill opens the closed connection
				// itself and closes it afterwards.
				myAdapter.Fill(myDs,repeatestr1,repeatestr2,myTable);
			return myDs;
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				throw;
			}
			finally
			{
				myAdapter.Dispose();
			}

		}

		/// <summary>
		/// Runs two queries in turn on the same connection and puts their results into two named
		/// tables of one DataSet; nothing is logged through debug.
		/// </summary>
		public DataSet  ExecuteSqlChannelReapter(string mySql1,string mySql2,string myTable1,string myTable2)
		{
			SqlCommand myCmd1=new SqlCommand(mySql1,myConn);
			SqlCommand myCmd2=new SqlCommand(mySql2,myConn);

			SqlDataAdapter myAdapter1=new SqlDataAdapter(myCmd1);
			SqlDataAdapter myAdapter2=new SqlDataAdapter(myCmd2);

			DataSet 	myDs=new DataSet() ;
			try
			{

				myAdapter1.Fill(myDs,myTable1);
				myAdapter2.Fill(myDs,myTable2);
				return myDs;

			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				myAdapter1.Dispose();
				myAdapter2.Dispose();
			}

		}
		/// <summary>
		/// 执行SQL的Select方法
		/// </summary>
		/// <param name="mySql">要执行的SQL的Select方法</param>
		/// <returns></returns>
		public SqlDataReader ExecuteSqlDataReader(string mySql)
		{
			debug("现在执行的是BbsDB中的ExecuteSqlDataReader(string)方法，返回类型为：SqlDataReader ");
			SqlCommand myCmd=new SqlCommand(mySql,myConn);
			try
			{
				debug("执行语句为："+mySql);
				myConn.Open();
				// The returned reader owns the open connection: closing it closes the connection.
				// On failure the connection is closed here and null is returned, so callers must
				// check for null.
				SqlDataReader myReader=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
				return myReader;
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				myConn.Close();
				return null;
			}
			finally
			{
				myCmd.Dispose();
			}
			
		}
		/// <summary>
		/// 该方法用来取得一个查询SQL的统计结果
		/// </summary>
		/// <param name="mySql"></param>
		/// <returns></returns>
		public int ExecuteCount(string mySql)
		{
			
			debug("现在执行的是BbsDB中的ExecuteCount(string)方法，返回类型为：int ");
			SqlCommand myCmd=new SqlCommand(mySql,myConn);
			myCmd.CommandText=mySql;
			try
			{
				debug("执行语句为："+mySql);
				myConn.Open();
				// The cast needs the first column of the first row to be an Int32, as from
				// COUNT(*); a bigint, null or DBNull result throws and ends as -99.
				return (int)myCmd.ExecuteScalar();
			}
			catch(Exception e)
			{
				debug("异常信息为："+e.ToString());
				return -99;
			}
			finally
			{
				myCmd.Dispose();
				myConn.Close();
			}
		}
	/// <summary>
		/// 执行SQL语句，返回对象数据
		/// </summary>
		/// <param name="mySql">SQL语句</param>
		/// <returns></returns>
		public object ExecuteSql4ValueEx(string mySql)
		{
			SqlCommand myCmd = new SqlCommand(mySql,myConn);
			try
			{
			
				myConn.Open();
				Object obj = myCmd.ExecuteScalar();
				// ExecuteScalar yields null when the query returns no rows, which becomes an
				// exception here; a DBNull value is not null and is returned as is.
				if (object.Equals(obj,null)) 
				{
					throw new Exception("object unavailable!");
				}
        
				return obj;
		
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				myCmd.Dispose();
				myConn.Close();
			}	
	
		}
		/// <summary>
		/// 返回SqlCommand对象
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public SqlCommand BuildIntCommand(string ProcName,IDataParameter[] parameters)
		{
			SqlCommand myCmd=BuildQueryCommand(ProcName,parameters);
			// Adds a parameter named "ReturnValue" that receives the procedure's return code;
			// RunProcedure reads it back by that name.
			myCmd.Parameters.Add(new SqlParameter("ReturnValue",SqlDbType.Int,4,ParameterDirection.ReturnValue,false,0,0,string.Empty,DataRowVersion.Default,null));
			return myCmd;
		}
		/// <summary>
		/// 返回查询的SqlCommand对象
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public SqlCommand BuildQueryCommand(string ProcName,IDataParameter[] parameters)
		{
			SqlCommand myCmd=new SqlCommand(ProcName,myConn);
			myCmd.CommandType=CommandType.StoredProcedure;
			// Each element is cast to SqlParameter, so any other IDataParameter type throws
			// InvalidCastException, and a null array throws before any command runs.
			foreach(SqlParameter param in parameters)
			{
				myCmd.Parameters.Add(param);
			}
			return myCmd;
		}
		/// <summary>
		/// 执行增删改存储过程
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <param name="rowsAffected"></param>
		/// <returns></returns>
		public int RunProcedure(string ProcName,IDataParameter[] parameters,out int rowsAffected)
		{
			// The connection opens before the try, but the finally still closes it if building or
			// executing the command throws.
			myConn.Open();
			int result;
			try
			{
				SqlCommand myCmd=BuildIntCommand(ProcName,parameters);
				rowsAffected=myCmd.ExecuteNonQuery();
				// The return code is read only after ExecuteNonQuery completes; the cast to int is
				// what turns the boxed value into the method's result.
				result=(int)myCmd.Parameters["ReturnValue"].Value;
			}
			finally
			{
				myConn.Close();
			}
			return result;
		}
		/// <summary>
		/// 执行查询存储过程 返回 SqlDataReader实例
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <returns></returns>
		public SqlDataReader RunProcedure(string ProcName,IDataParameter[] parameters)
		{
			myConn.Open();
			SqlDataReader result;
			try
			{
				SqlCommand myCmd=BuildQueryCommand(ProcName,parameters);
				myCmd.CommandType=CommandType.StoredProcedure;
				// The connection stays open until the caller closes the returned reader; on any
				// failure it is closed here and the exception rethrown.
				result=myCmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				myConn.Close();
				throw;
			}
			return result;

		}

		/// <summary>
		/// 执行查询存储过程 返回 DataSet实例
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <param name="tableName"></param>
		/// <returns></returns>
		public DataSet RunProcedure(string ProcName,IDataParameter[] parameters,string tableName){
			DataSet ds=new DataSet();
			SqlDataAdapter myAdapter=new SqlDataAdapter();
			myAdapter.SelectCommand=BuildQueryCommand(ProcName,parameters);
			// The connection is closed at this point, so Fill opens it and closes it again itself.
			myAdapter.Fill(ds,tableName);
			myConn.Close();
			return ds;
		}

		/// <summary>
		/// 执行增删改存储过程 返回DataSet实例
		/// </summary>
		/// <param name="ProcName"></param>
		/// <param name="parameters"></param>
		/// <param name="myDs"></param>
		/// <param name="tableName"></param>
		public void RunProcedure(string ProcName,IDataParameter[] parameters,DataSet myDs,string tableName){
			myConn.Open();
			SqlDataAdapter myAdapter=new SqlDataAdapter();
			// BuildIntCommand adds the return-value parameter, but only the rows are used: they
			// are added to the caller's DataSet under tableName.
			myAdapter.SelectCommand=BuildIntCommand(ProcName,parameters);
			try
			{
				myAdapter.Fill(myDs,tableName);
			}
			finally
			{
				myConn.Close();
			}
	
		}



	}
}
