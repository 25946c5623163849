/*
 * Count log model with no members of its own; both constructors pass their arguments to the entity
 * base, the second passing a reading plus low and high limits, either of which may be null.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Pipeline
{
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline;

    public class MonitorCountLog : MonitorCountLogEntity
    {
        public MonitorCountLog() : base()
        {
        }

        public MonitorCountLog(DateTime timestamp, string moniker, string checkName, double value, double? limitLow, double? limitHigh) : base(timestamp, moniker, checkName, value, limitLow, limitHigh)
        {
            // Nothing to do here
        }
    }
}
