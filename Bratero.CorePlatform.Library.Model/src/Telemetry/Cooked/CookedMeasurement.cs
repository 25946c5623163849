using ClosedXML.Excel;
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.CorePlatform.Library.Entity.Telemetry;
using Bratero.CorePlatform.Library.Model.Telemetry;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Model.Users;
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Carries the Cooked Measurement.
    /// </summary>
    [DataContract]
    public class CookedMeasurement : IMeasurement, IDisposable
    {
        #region <- Construtor ->

        /// <summary>
        /// Every property starts at its type default except IsScaled and Is3DVisible, which start
        /// true.
        /// </summary>
        public CookedMeasurement()
        {
        }

        #endregion

        #region <- Properties ->

        #region <- Properties->

        /// <summary>
        /// Gets/sets the metric signal id.
        /// </summary>
        [DataMember]
        public int MeasureId { get; set; }

        /// <summary>
        /// Gets/sets the metric instance.
        /// </summary>
        [DataMember]
        public int Instance { get; set; }

        /// <summary>
        /// Gets/sets the metric signal tag.
        /// </summary>
        [DataMember]
        public string Tag { get; set; }

        /// <summary>
        /// Gets/sets the metric signal text.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Text { get; set; }

        /// <summary>
        /// Gets/sets the metric STUI type id.
        /// </summary>
        [DataMember]
        public int? StuiTypeId { get; set; }

        /// <summary>
        /// Gets/sets the metric STUI id.
        /// </summary>
        [DataMember]
        public int? StuiId { get; set; }

        /// <summary>
        /// Gets/sets the metric source.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Source { get; set; }

        /// <summary>
        /// Gets/sets the metric signal value.
        /// </summary>
        [DataMember]
        public double? Value { get; set; }

        /// <summary>
        /// Gets/sets the signal value text.
        /// </summary>
        [DataMember]
        public string ValueText { get; set; }

        /// <summary>
        /// Gets/sets the metric signal low value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? ValueLow { get; set; }

        /// <summary>
        /// High value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? ValueHigh { get; set; }

        /// <summary>
        /// Gets/sets the UnkUnit.
        /// </summary>
        [DataMember]
        public bool UnkUnit { get; set; }

        /// <summary>
        /// Comment.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        [IgnoreDataMember]
        public string Desc { get; set; }

        /// <summary>
        /// Gets/sets the aggregation type.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AggType { get; set; }

        /// <summary>
        /// Gets/sets the aggregation interval.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string AggInterval { get; set; }

        /// <summary>
        /// Report Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? RId { get; set; }

        /// <summary>
        /// Report chart Id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? ScId { get; set; }

        /// <summary>
        /// Measurement key.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string MeasurementKey { get; set; }

        /// <summary>
        /// Always written, even when 0, unlike the members marked EmitDefaultValue = false, which
        /// are left out of the payload while null.
        /// </summary>
        [DataMember]
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets/sets the source Id.
        /// </summary>
        [DataMember]
        public int? SourceId { get; set; }

        /// <summary>
        /// Gets/sets Source name
        /// </summary>
        [DataMember]
        public string SourceName { get; set; }

        /// <summary>
        /// Additional data.
        /// </summary>
        [DataMember]
        public AdditionalData additionalData { get; set; }

        /// <summary>
        /// Display name.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string DisplayName { get; set; }

        /// <summary>
        /// User.
        /// </summary>
        [DataMember]
        public UserLight User { get; set; }

        /// <summary>
        /// Like IsDeleted below, always emitted, so a receiver sees an explicit false rather than
        /// an absent member.
        /// </summary>
        [DataMember]
        public bool SkipStorage { get; set; }

        /// <summary>
        /// Starts true for objects built in code, but DataContractSerializer skips initializers
        /// when deserializing, so a payload that lacks this member yields false. Since the member
        /// is always emitted, a round trip through this contract keeps the sender's value.
        /// </summary>
        [DataMember]
        public bool IsScaled { get; set; } = true;

        /// <summary>
        /// Calculated measurement
        /// </summary>
        [DataMember]
        public bool IsCalc { get; set; }

        /// <summary>
        /// Origin type i.e. Measurement has been etl loading or user updated
        /// </summary>
        [DataMember]
        public OriginType OriginType { get; set; }

        /// <summary>
        /// Measurement's command execution source application (Device finder/Report center) 
        /// </summary>
        [DataMember]
        public SourceApplication SourceApplication { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Carries no DataMember attribute, so like Desc it stays out of the data contract; a
        /// deserialized copy reads false here because the initializer does not run.
        /// </summary>
        public bool Is3DVisible { get; set; } = true;

        #endregion

        #endregion

        #region <- Implement IDisposable ->

        /// <summary>
        /// Not a data member, so it is never serialized; a deserialized copy starts undisposed.
        /// </summary>
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Derived types override this to release their own state; the only call shown passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            // Makes repeated Dispose calls no-ops after the first.
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        #endregion
        /// <summary>
        /// Disposes the instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object, so any finalizer a derived type adds
            // does not run after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
