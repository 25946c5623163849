using System;

namespace Bratero.CorePlatform.Library.Base.Extensions
{
	/// <summary>
	/// Extension methods for <see cref="long"/>
	/// </summary>
	public static class LongExt
	{
		/// <summary>
		/// Converts a POSIX/Unix timestamp (seconds since 1/1/1970) into a <see cref="DateTime"/>
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static DateTime ToDateTimeFromUnixEpoch(this long input)
		{
			// Whole seconds only; for example, 86400 gives 1970-01-02 UTC. A very large input
			// overflows the multiplication or fails in AddTicks.
			return DateTimeExt.UnixEpoch.AddTicks(input * TimeSpan.TicksPerSecond);
		}
	}
}
