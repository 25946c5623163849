using System;

namespace Bratero.CorePlatform.Library.Base.Extensions
{
	/// <summary>
	/// Extension methods for <see cref="DateTime"/>
	/// </summary>
	public static class DateTimeExt
	{
		// converts to unix time
		/// <summary>
		/// Get a POSIX/Unix timestamp in seconds from a <see cref="DateTime"/> object
		/// </summary>
		/// <param name="dateTime"></param>
		/// <returns></returns>
		public static long ToEpochTime(this DateTime dateTime)
		{
			// The epoch is UTC, so a local value is converted first; an unspecified value
			// is treated as if it were UTC.
			var timeSpan = (dateTime.Kind == DateTimeKind.Local ? dateTime.ToUniversalTime() : dateTime) - UnixEpoch;
			// Integer division truncates toward zero, so sub-second parts are dropped and a time
			// before 1970 rounds up toward zero.
			return timeSpan.Ticks / TimeSpan.TicksPerSecond;
		}

		/// <summary>
		/// Get a Unix epoch of UTC January 1st, 1970
		/// </summary>
		public static DateTime UnixEpoch { get; } = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	}
}
