/*
 * Holds a start and end instant and reports the span between them.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniDateTimeRange
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        /// <summary>
        /// The default covers every representable DateTime, so it works as an unbounded range.
        /// </summary>
        public OmniDateTimeRange()
        {
            Start = DateTime.MinValue;
            End = DateTime.MaxValue;
        }

        public OmniDateTimeRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        public TimeSpan Duration
        {
            get
            {
                // Nothing is clamped here: if End precedes Start, the TimeSpan comes out negative.
                return End - Start;
            }
        }
    }
}
