using System;

namespace Solrizo.Utils
{
	/// <summary>
	/// DateFormat 的摘要说明。
	/// 用于日期格式化处理
	/// </summary>
	public class DateUtils
	{
		/// <summary>
		/// DateFormat 的摘要说明。
		/// 用于日期格式化处理
		/// </summary>
		public DateUtils()
		{			
		}
		
		#region 计算时间差
		/// <summary>
		/// 计算时间差
		/// </summary>
		/// <param name="start">起始日期</param>
		/// <returns> 计算的时间差</returns>
		public static int DiffYear(String start)
		{
			return DiffYear(Convert.ToDateTime(start));
		}
		/// <summary>
		/// 计算时间差
		/// </summary>
		/// <param name="start">起始日期</param>
		/// <param name="end">结束日期</param>
		/// <returns> 计算的时间差</returns>
		public static int DiffYear(String start, String end)
		{
			// The string overloads parse with Convert.ToDateTime under the current culture.
			// Unparsable text throws.
			return DiffYear(Convert.ToDateTime(start),Convert.ToDateTime(end));
		}
		/// <summary>
		/// 计算时间差
		/// </summary>
		/// <param name="start">起始日期</param>
		/// <returns> 计算的时间差</returns>
		public static int DiffYear(DateTime start)
		{
			return DiffYear(start, DateTime.Now);
		}
		/// <summary>
		/// 计算时间差
		/// </summary>
		/// <param name="start">起始日期</param>
		/// <param name="end">结束日期</param>
		/// <returns> 计算的时间差</returns>
		public static int DiffYear(System.DateTime start, System.DateTime end)
		{
			// Only the Year fields are compared, so 2019-12-31 to 2020-01-01 gives 1. The result
			// is not whole elapsed years and is negative when end is before start.
			return end.Year - start.Year;
		}
		#endregion

		#region 格式化日期
		/// <summary>
		/// 默认格式yyyy-MM-dd：到年月日
		/// </summary>
		/// <returns>换后的日期串</returns>
		public static string DateFormat()
		{
			return DateFormat(DateTime.Now);	
		}

		/// <summary>
		/// 默认格式yyyy-MM-dd：到年月日
		/// </summary>
		/// <param name="date">字符串类型的日期</param>
		/// <returns>换后的日期串</returns>
		public static string DateFormat(System.String date)
		{
			return DateFormat(Convert.ToDateTime(date));	
		}
		/// <summary>
		/// 格式化
		/// </summary>
		/// <param name="date">日期时间字符串类型的日期</param>
		/// <param name="format">定义的格式</param>
		/// <returns>换后的日期串</returns>
		public static System.String DateFormat(System.String date,System.String format)
		{
			return DateFormat(Convert.ToDateTime(date),format);
		}

		/// <summary>
		/// 默认格式yyyy-MM-dd：到年月日
		/// </summary>
		/// <param name="date">日期</param>
		/// <returns>结果字符串</returns>
		public static System.String DateFormat(DateTime date)
		{		
			return DateFormat(date, "yyyy-MM-dd");	
		}

		/// <summary>
		/// 格式化
		/// </summary>
		/// <param name="date">日期</param>
		/// <param name="format">用户定义的格式</param>
		/// <returns>结果字符串</returns>
		public static System.String DateFormat(DateTime date,System.String format)
		{		
			// Culture-sensitive: in the format, ':' becomes the current culture's time separator.
			return date.ToString(format);			
		}

		#endregion

		/// <summary>
		/// 默认yyyy-MM-dd HH:mm：年月日,精确到分
		/// </summary>
		/// <param name="datetime">日期时间</param>
		/// <returns>结果字符串</returns>
		public static System.String DateTimeFormat(DateTime datetime)
		{
			return DateTimeFormat(datetime,"yyyy-MM-dd HH:mm");
		}

		/// <summary>
		/// 按指定格式format颗粒度隐藏时间中的部分
		/// </summary>
		/// <param name="datetime">日期时间</param>
		/// <param name="format">定义的格式</param>
		/// <returns>结果字符串</returns>
		public static System.String DateTimeFormat(DateTime datetime,System.String format)
		{
			return datetime.ToString(format);
		}
	}
}
