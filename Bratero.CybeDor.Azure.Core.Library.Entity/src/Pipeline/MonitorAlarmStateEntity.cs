/*
 * Holds whether the alarm for a moniker and check name is active, and the time of that state.
 * Unlike MonitorAlarmLogEntity, the constructor takes the timestamp last.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline
{
    public class MonitorAlarmStateEntity
    {
        [StringLength(128)]
        public string Moniker { get; set; }

        [StringLength(32)]
        public string CheckName { get; set; }

        public bool Active { get; set; }
        
        public DateTime Timestamp { get; set; }

        public MonitorAlarmStateEntity() { }

        public MonitorAlarmStateEntity(string moniker, string checkName, bool active,DateTime timestamp)
        {
            Moniker = moniker;
            CheckName = checkName;
            Active = active;
            Timestamp= timestamp;
        }
    }
}
