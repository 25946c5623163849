/*
 * Holds a start and end time. The parameterless constructor spans every DateTime, and Duration is
 * End minus Start, which is negative if the ends are reversed.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Base
{
	using System;

	public class DateTimeRange
	{
		public DateTime Start { get; set; }
		public DateTime End { get; set; }

		public DateTimeRange()
		{
			Start = DateTime.MinValue;
			End = DateTime.MaxValue;
		}
		
		public DateTimeRange(DateTime start, DateTime end)
		{
			Start = start;
			End = end;
		}

		public TimeSpan Duration => End - Start;
	}
}
