/*
 * Represents a typed time span attached to a context point, bounded by StartOn and EndBefore, with
 * an optional status, name and offline duration. Each of the four constructors sets the common
 * identity and time fields plus a different optional extra. Any optional field an overload does
 * not take keeps its default: null for SpanName and Status, and 0 for OfflineDuration.
 */
using System;

namespace Bratero.CorePlatform.Library.Entity.Telemetry
{
    public class SpanEntity
    {
        public long SpanId { get; set; }
        public long ContextPointId { get; set; }
        public int SpanTypeId { get; set; }
        public string SpanName { get; set; }
        public short? Status { get; set; }
        public DateTime StartOn { get; set; }
        /// <summary>
        /// Stored as given. Nothing here checks that it falls after StartOn.
        /// </summary>
        public DateTime EndBefore { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// This is 0 both when an overload does not set it and when 0 is passed, so the two cases
        /// cannot be told apart.
        /// </summary>
        public int OfflineDuration { get; set; }
        public SpanEntity()
        {
        }

        /// <summary>
        /// Sets only the common fields. Status, SpanName and OfflineDuration stay at their
        /// defaults.
        /// </summary>
        public SpanEntity
        (
            long spanId,
            long contextPointId,
            int spanTypeId,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
        )
        {
            SpanId = spanId;
            ContextPointId = contextPointId;
            StartOn = startOn;
            EndBefore = endBefore;
            ModifiedOn = modifiedOn;
            SpanTypeId = spanTypeId;
        }

        /// <summary>
        /// Adds Status. An int argument in this position would select the offlineDuration overload
        /// below instead.
        /// </summary>
        public SpanEntity
        (
            long spanId,
            long contextPointId,
            int spanTypeId,
            short? status,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
        )
        {
            SpanId = spanId;
            ContextPointId = contextPointId;
            SpanTypeId = spanTypeId;
            Status = status; 
            StartOn = startOn;
            EndBefore = endBefore;
            ModifiedOn = modifiedOn;
        }

        public SpanEntity
        (
            long spanId,
            long contextPointId,
            int spanTypeId,
            int offlineDuration,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
        )
        {
            SpanId = spanId;
            ContextPointId = contextPointId;
            SpanTypeId = spanTypeId;
            OfflineDuration = offlineDuration;
            StartOn = startOn;
            EndBefore = endBefore;
            ModifiedOn = modifiedOn;
        }

        public SpanEntity
        (
            long spanId,
            long contextPointId,
            int spanTypeId,
            string spanName,
            int offlineDuration,
            DateTime startOn,
            DateTime endBefore,
            DateTime modifiedOn
        )
        {
            SpanId = spanId;
            ContextPointId = contextPointId;
            SpanTypeId = spanTypeId;
            SpanName = spanName;
            OfflineDuration = offlineDuration;
            StartOn = startOn;
            EndBefore = endBefore;
            ModifiedOn = modifiedOn;
        }
    }
}
