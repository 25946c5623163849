/*
 * Orders Span values by StartOn, earliest first, for use in sorting; EndOn plays no part, and a
 * null Span throws on property access.
 */
using Bratero.CorePlatform.Library.Entity.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry
{
    public class SpanComparer : IComparer<Span>
    {
        public int Compare(Span spanX, Span spanY)
        {
            return DateTime.Compare(spanX.StartOn, spanY.StartOn);
        }
    }
}
