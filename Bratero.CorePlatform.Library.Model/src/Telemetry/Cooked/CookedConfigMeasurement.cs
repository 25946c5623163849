/*
 * Carries one measurement's configuration for the cooked telemetry layer and implements
 * IConfigMeasurement. Members use plain DataMember, so nulls and zeros are written. UnkUnit,
 * IncomingIdentifier, Desc and CustomSource are IgnoreDataMember and live in memory only.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class CookedConfigMeasurement : IConfigMeasurement
    {
        [DataMember]
        public int Instance { get; set; }

        [DataMember]
        public int MeasureId { get; set; }

        [DataMember]
        public int? StuiTypeId { get; set; }

        [DataMember]
        public int? StuiId { get; set; }

        [DataMember]
        public ConfigItems ConfigItems { get; set; }

        [IgnoreDataMember]
        public bool UnkUnit { get; set; }

        [DataMember]
        public string IncomingUnit { get; set; }

        [DataMember]
        public string IncomingCurrency { get; set; }

        [IgnoreDataMember]
        public string IncomingIdentifier { get; set; }

        [IgnoreDataMember]
        public string Desc { get; set; }


        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// Defaults to true, so a measurement built without setting it is treated as scaled and
        /// serializes as true.
        /// </summary>
        [DataMember]
        public bool IsScaled { get; set; } = true;

        [DataMember]
        public int? SourceId { get; set; } = null;

        [DataMember]
        public string SourceName { get; set; }

        [IgnoreDataMember]
        public string CustomSource { get; set; }

        /// <summary>
        /// Without an explicit Name the property name is used, so this member serializes as
        /// additionalData with a lowercase initial.
        /// </summary>
        [DataMember]
        public AdditionalData additionalData { get; set; }

        [DataMember]
        public int? PumpRate { get; set; }

        [DataMember]
        public float? ProductConcentration { get; set; }

        [DataMember]
        public string CollectorModelNo { get; set; }

        [DataMember]
        public bool? IsControlLoopUnUsed { get; set; }

        [DataMember]
        public bool IsCalc { get; set; }
    }
}
