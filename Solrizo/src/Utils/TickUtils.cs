using System;

namespace Solrizo.Utils{
	/// <summary>
	/// 时间戳实用
	/// </summary>
	public class TickUtils
	{
		public TickUtils()
		{
		}
		/// <summary>
		/// 获取当前日期的时间戳
		/// </summary>
		public static long GetTick()
		{
			// These are milliseconds since 0001-01-01 in local time, not Unix time.
			return ConvertToMilli(DateTime.Now.Ticks);
		}

		/// <summary>
		/// 获取指定日期的时间戳
		/// </summary>
		/// <param name="date">日期</param>
		public static long GetTick(string date)
		{
			// The date string is parsed with the current culture, and an unparsable string throws.
			return ConvertToMilli(Convert.ToDateTime(date).Ticks);
		}
		/// <summary>
		/// 加上天数
		/// </summary>
		/// <param name="tick">时间戳</param>
		/// <param name="daydiff">加上的天数</param>
		public static long AddDays(long tick,int daydiff)
		{
			// One day is 86,400,000 ms, so a daydiff of 2 adds 172,800,000. Negative values go
			// back in time.
			return tick + 1000L * 60 * 60 * 24 * daydiff;
		}
		/// <summary>
		/// 日期转换
		/// </summary>
		/// <param name="tick">时间戳</param>
		public static string DateFormat(long tick)
		{
			return DateUtils.DateFormat(ConvertToDateTime(tick));
		}
		/// <summary>
		/// 日期转换
		/// </summary>
		/// <param name="tick">时间戳</param>
		/// <param name="format">格式</param>
		public static string DateFormat(long tick,string format)
		{
			return DateUtils.DateFormat(ConvertToDateTime(tick),format);
		}
		/// <summary>
		/// 日期转换
		/// </summary>
		/// <param name="tick">时间戳</param>
		public static string DateTimeFormat(long tick)
		{
			return DateUtils.DateTimeFormat(new DateTime(tick * TimeSpan.TicksPerMillisecond));
		}
		/// <summary>
		/// 日期转换
		/// </summary>
		/// <param name="tick">时间戳</param>
		/// <param name="format">格式</param>
		public static string DateTimeFormat(long tick,string format)
		{
			return DateUtils.DateTimeFormat(ConvertToDateTime(tick),format);
		}
		/// <summary>
		/// 转换到毫秒数
		/// </summary>
		/// <param name="nano">时钟周期数</param>
		private static long ConvertToMilli(long nano)
		{
			// There are 10,000 ticks per millisecond. Integer division drops the sub-millisecond
			// part.
			return nano / TimeSpan.TicksPerMillisecond;
		}
		/// <summary>
		/// 转换到日期
		/// </summary>
		/// <param name="tick">时间戳</param>
		public static DateTime ConvertToDateTime(long tick)
		{
			// This is the inverse of ConvertToMilli. A value outside the DateTime range throws.
			return new System.DateTime(tick * TimeSpan.TicksPerMillisecond);
		}
	}
}
