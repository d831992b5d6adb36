/*
 * Returns local time in milliseconds counted from DateTime's tick origin, not from the Unix epoch.
 */
using System;

namespace com.ixvivio.util
{
	public class Time
	{
		public static long currentTimeMillis()
		{
			DateTime now = DateTime.Now;
			return now.Ticks/TimeSpan.TicksPerMillisecond;
		}
	}
}
