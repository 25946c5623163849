/*
 * Time-stamped measurement built on TemporalDatum that adds optional AdditionalData and a decimal
 * telemetry value. The constructor chosen decides where the reading goes: float and double values
 * go to the base datum, a decimal goes to TelemetryValue, and text goes to ValueText.
 */
using System;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked; //Needed for inner types
using Bratero.CorePlatform.Library.Base.TimeSeries;

namespace Bratero.CorePlatform.Library.Model.Telemetry.TimeSeries
{
    public class MeasurementValue : TemporalDatum
    {
        /// <summary>
        /// Gets or sets the additional data.
        /// </summary>
        /// <value>
        /// The additional data.
        /// </value>
        public AdditionalData AdditionalData { get; set; }

        public decimal? TelemetryValue { get; set; }

        public DateTime TelemetryIdentity { get; set; }

        #region " Constructors "

        public MeasurementValue()
        {
        }

        public MeasurementValue(DateTime identity, float value) : base(identity, value)
        {
        }

        public MeasurementValue(DateTime identity, double? value) : base(identity, value)
        {
        }

        public MeasurementValue(DateTime identity, double? value, AdditionalData additionalData) : base(identity, value)
        {
            this.AdditionalData = additionalData;
        }

        /// <summary>
        /// The base receives only the timestamp, so the decimal is kept in TelemetryValue and the
        /// timestamp is stored a second time in TelemetryIdentity.
        /// </summary>
        public MeasurementValue(DateTime identity, decimal? value) : base(identity)
        {
            this.TelemetryValue = value;
            this.TelemetryIdentity = identity;
        }

        /// <summary>
        /// Identity is assigned again with the same timestamp already passed to the base
        /// constructor.
        /// </summary>
        public MeasurementValue(DateTime identity, string valueText) : base(identity)
        {
            this.ValueText = valueText;
            this.Identity = identity;
        }

        #endregion
    }
}
