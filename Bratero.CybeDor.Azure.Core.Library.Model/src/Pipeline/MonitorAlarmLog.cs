/*
 * Alarm log model with no members of its own; both constructors pass their arguments to the entity
 * base unchanged, the second passing timestamp, moniker, check name and message.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Model.Pipeline
{
    using System;

    using Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline;

    public class MonitorAlarmLog : MonitorAlarmLogEntity
    {
        public MonitorAlarmLog() : base()
        {
        }

        public MonitorAlarmLog(DateTime timestamp, string moniker, string checkName, string message) : base(timestamp, moniker, checkName, message)
        {
        }
    }
}
