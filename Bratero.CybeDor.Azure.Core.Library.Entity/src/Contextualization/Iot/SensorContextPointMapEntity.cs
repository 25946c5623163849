/*
 * Maps one sensor to one context point for the span from StartDateUtc to EndDateUtc, under its own
 * SensorContextPointMapId. Audit fields are hidden from JSON.
 */
using System;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class SensorContextPointMapEntity
    {
        public SensorContextPointMapEntity()
        {

        }

        public SensorContextPointMapEntity(long sensorContextPointMapId, long sensorId, long contextPointId, DateTime startDateUtc, DateTime endDateUtc, DateTime modifiedOn, long modifiedBy)
        {
            this.SensorContextPointMapId = sensorContextPointMapId;
            this.SensorId = sensorId;
            this.ContextPointId = contextPointId;
            this.StartDateUtc = startDateUtc;
            this.EndDateUtc = endDateUtc;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }

        public long SensorContextPointMapId { get; set; }
        public long SensorId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// Both ends are non-nullable DateTime values. The constructor copies them without
        /// comparing them or changing their DateTime.Kind.
        /// </summary>
        public DateTime StartDateUtc { get; set; }
        public DateTime EndDateUtc { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }

    }
}
