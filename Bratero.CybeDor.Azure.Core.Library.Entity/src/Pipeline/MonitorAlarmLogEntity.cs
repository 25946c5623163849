/*
 * Records one timestamped alarm message for a moniker and check name. The StringLength caps of
 * 128, 32 and 4000 characters only fail DataAnnotations validation; nothing here truncates the
 * message.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline
{
    public class MonitorAlarmLogEntity
    {
        public DateTime Timestamp { get; set; }

        [StringLength(128)]
        public string Moniker { get; set; }

        [StringLength(32)]
        public string CheckName { get; set; }

        [StringLength(4000)]
        public string Message { get; set; }


        public MonitorAlarmLogEntity() { }

        public MonitorAlarmLogEntity(DateTime timestamp, string moniker, string checkName, string message)
        {
            Timestamp = timestamp;
            Moniker = moniker;
            CheckName = checkName;
            Message = message;
        }
    }
}
