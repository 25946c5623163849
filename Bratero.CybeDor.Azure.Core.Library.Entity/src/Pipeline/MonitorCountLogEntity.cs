/*
 * Records one measured value for a moniker and check name at a timestamp, together with optional
 * low and high limits.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Pipeline
{
    public class MonitorCountLogEntity
    {
        public DateTime Timestamp { get; set; }

        [StringLength(128)]
        public string Moniker { get; set; }

        [StringLength(32)]
        public string CheckName { get; set; }

        public double Value { get; set; }

        /// <summary>
        /// A null LimitLow or LimitHigh means that bound is absent; nothing here compares Value
        /// against the limits.
        /// </summary>
        public double? LimitLow { get; set; }

        public double? LimitHigh { get; set; }


        public MonitorCountLogEntity() { }

        public MonitorCountLogEntity(DateTime timestamp, string moniker, string checkName, double value, double? limitLow, double? limitHigh)
        {
            Timestamp = timestamp;
            Moniker = moniker;
            CheckName = checkName;
            Value = value;
            LimitLow = limitLow;
            LimitHigh = limitHigh;
        }
    }
}
