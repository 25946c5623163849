/*
 * Implements IConfigMeasurement for one measurement in a processed configuration. It holds the
 * incoming unit, currency and identifier, the measure and Stui ids, source details, pump and
 * product settings, and a ConfigItems block.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class ParCookedConfigMeasurement : IConfigMeasurement
    {
        public string IncomingUnit { get; set; }
        public string IncomingCurrency { get; set; }
        public string IncomingIdentifier { get; set; }
        /// <summary>
        /// Instance and MeasureId are not nullable, unlike most ids here, so an unset value reads
        /// as 0 rather than null.
        /// </summary>
        public int Instance { get; set; }        
        public int MeasureId { get; set; }
        public int? StuiTypeId { get; set; }
        public int? StuiId { get; set; }
        public bool UnkUnit { get; set; }
        public string Desc { get; set; }
        public string Tag { get; set; }
        public int? SourceId { get; set; }
        public string SourceName { get; set; }
        public string CustomSource { get; set; }
        public int? RId { get; set; }
        public int? ScId { get; set; }
        public AdditionalData additionalData { get; set; }
        /// <summary>
        /// Defaults to true, so a measurement counts as scaled unless a caller sets this to false.
        /// </summary>
        public bool IsScaled { get; set; } = true;
        public int? PumpRate { get; set; }
        public float? ProductConcentration { get; set; }
        public string CollectorModelNo { get; set; }
        public bool? IsControlLoopUnUsed { get; set; }

        public bool IsCalc { get; set; }

        public ConfigItems ConfigItems { get; set; }
    }
}
