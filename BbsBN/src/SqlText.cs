/*
 * Doubles single quotes for SQL literals; null stays null.
 */
using System;

namespace BbsBN
{
	internal static class SqlText
	{
		internal static string Quote(string value)
		{
			if(value==null)
				return null;
			return value.Replace("'","''");
		}
	}
}
