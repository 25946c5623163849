/*
 * Holds one measurement id with its Tag of up to 256 characters and a CreatedOn time, which
 * Newtonsoft.Json neither writes nor reads.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization
{
    public class UniversalMeasurementEntity
    {
        public long MeasurementId { get; set; }

        [StringLength(256)]
        public string Tag { get; set; }

        [JsonIgnore]
        public DateTime CreatedOn { get; set; }

        public UniversalMeasurementEntity()
        {
            
        }

        public UniversalMeasurementEntity(long measurementId, string tag, DateTime createdOn)
        {
            this.MeasurementId = measurementId;
            this.Tag = tag;
            this.CreatedOn = createdOn;
        }
    }
}
