using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Entity.Telemetry;
using Bratero.CorePlatform.Library.Model.Telemetry;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Carries the recommendation cooked Measurement.
    /// </summary>
    [DataContract]
    public class CookedRecommendation : IRecommendation, IDisposable
    {
        #region <- Constructor ->

        /// <summary>
        /// Instance, Value, ValueText, SourceId and SourceName omit default values, so a record
        /// left at defaults serializes without them, and readers get the same 0 or null back.
        /// Values is not created here and stays null until assigned.
        /// </summary>
        public CookedRecommendation()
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
        [DataMember(EmitDefaultValue = false)]
        public int Instance { get; set; }

        /// <summary>
        /// Gets/sets the metric signal tag.
        /// </summary>
        [DataMember]
        public string Tag { get; set; }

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
        /// Gets/sets the metric signal value.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? Value { get; set; }

        /// <summary>
        /// Gets/sets the metric signal value text.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string ValueText { get; set; }

        /// <summary>
        /// Gets/sets the metric unknown unit flag.
        /// </summary>
        [DataMember]
        public bool UnkUnit { get; set; }

        /// <summary>
        /// Gets/sets the measurement instance id.
        /// </summary>
        [DataMember]
        public long MeasurementInstanceId { get; set; }

        /// <summary>
        /// Gets/sets the source id.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? SourceId { get; set; }

        /// <summary>
        /// Gets/sets Source name
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string SourceName { get; set; }
        /// <summary>
        /// Contain additional data.
        /// </summary>
        [DataMember]
        public List<RecommendationValue> Values { get; set; }


        #endregion

        #endregion

        #region <- Implement IDisposable ->

        /// <summary>
        /// Not a data member, so it is never serialized; redundant Dispose calls see true and do
        /// nothing.
        /// </summary>
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Derived types override this to release their own state; Dispose() passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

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
            // Keeps the runtime from finalizing this object after an explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
