namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// interface for SWIP Cooked message
    /// This interface is used to support the schema Measurement
    /// </summary>
    public interface IConfigMeasurement
    {
        /// <summary>
        /// Instance and MeasureId are not nullable, while the STUI ids are nullable and may be
        /// missing.
        /// </summary>
        int Instance { get; set; }
        int MeasureId { get; set; }

        /// <summary>
        /// Unique ID of the device in PetraClient
        /// </summary>
        int? StuiTypeId { get; set; }

        /// <summary>
        /// Unique ID of the device in PetraClient
        /// </summary>
        int? StuiId { get; set; }

        ConfigItems ConfigItems { get; set; }

        /// <summary>
        /// Flag to indicate whether the measure is unknown or any confusion in mapping
        /// </summary>
        bool UnkUnit { get; set; }

        string IncomingUnit { get; set; }
        string IncomingCurrency { get; set; }

        /// <summary>
        /// User defined
        /// </summary>
        string IncomingIdentifier { get; set; }

        /// <summary>
        /// Description specified at OPS
        /// </summary>
        string Desc { get; set; }

        /// <summary>
        /// Tag
        /// </summary>
        string Tag { get; set; }

        int? SourceId { get; set; }
        string SourceName { get; set; }

        string CustomSource { get; set; }

        /// <summary>
        /// IsScaled and IsCalc are plain bools, so they default to false when not set.
        /// </summary>
        bool IsScaled { get; set; }

        AdditionalData additionalData { get; set; }

        #region Soft Sensor Support

        /// <summary>
        /// PumpRate for Soft sensor algorithm
        /// To support Tank menu in UI which needs Product concentration, pump rate and Collector Model#
        /// </summary>
        int? PumpRate { get; set; }

        /// <summary>
        /// Product Concentration
        /// Move that from Measure -> ConfigMeasurement applicable to cooked -> OIP
        /// </summary>
        float? ProductConcentration { get; set; }

        /// <summary>
        /// Company defined collector model #
        /// Move that from Measure -> ConfigMeasurement applicable to cooked -> OIP
        /// </summary>
        string CollectorModelNo { get; set; }

        #endregion Soft Sensor Support

        // UI is able to able to hide the specific measure from control loop screen
        bool? IsControlLoopUnUsed { get; set; }
        /// <summary>
        /// IsControlLoopUnUsed is nullable, so null means not set, which differs from false.
        /// </summary>
        bool IsCalc { get; set; }
    }
}
