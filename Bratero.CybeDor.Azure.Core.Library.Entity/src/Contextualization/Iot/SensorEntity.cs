/*
 * Describes one sensor: its id, the context and measurement ids it refers to, an input type, and a
 * name, supplier and model of up to 128 characters each. Audit fields are hidden from JSON, and
 * InputTypeId is written by name.
 */
using Bratero.CybeDor.Azure.Core.Library.Base.Contextualization.Iot;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Contextualization.Iot
{
    public class SensorEntity
    {
        public SensorEntity()
        {
        }

        /// <summary>
        /// inputTypeId is taken as an int and cast unchecked. sensorSupplier and sensorModel come
        /// before the audit parameters here, although those properties are declared last.
        /// </summary>
        public SensorEntity(long sensorId, long contextId, long measurementId, int inputTypeId, string sensorName, string sensorSupplier, string sensorModel, DateTime modifiedOn, long modifiedBy)
        {
            this.SensorId = sensorId;
            this.ContextId = contextId;
            this.MeasurementId = measurementId;
            this.InputTypeId = (InputType)inputTypeId;
            this.SensorName = sensorName;
            this.SensorSupplier = sensorSupplier;
            this.SensorModel = sensorModel;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }

        public long SensorId { get; set; }
        public long ContextId { get; set; }
        public long MeasurementId { get; set; }

        /// <summary>
        /// StringEnumConverter makes JSON carry the InputType member name, not its number.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public InputType InputTypeId { get; set; }

        [StringLength(128)]
        public string SensorName { get; set; }

        [JsonIgnore]
        public DateTime ModifiedOn { get; set; }

        [JsonIgnore]
        public long ModifiedBy { get; set; }

        [StringLength(128)]
        public string SensorSupplier { get; set; }

        [StringLength(128)]
        public string SensorModel { get; set; }
    }
}
