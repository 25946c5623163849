/*
 * Telemetry measurement, serialized as a data contract, that adds to the base cooked measurement
 * the incoming unit, currency and identifier, plus optional source, event code, input id and
 * measurement type. Its dispose methods only mark the object as disposed.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.Omni;
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class ParCookedMeasurement : CookedMeasurement
    {
        #region IDisposable
        private bool disposedValue;
        #endregion
        #region Propertis
        /// <summary>
        /// Serialized even when false; a payload without this member would leave it false, since
        /// DataContractSerializer does not run property initializers when deserializing.
        /// </summary>
        [DataMember]
        public bool AutoCreate { get; set; } = true;

        /// <summary>
        /// Property to collect the incoming unit
        /// </summary>
        [DataMember]
        public string IncomingUnit { get; set; }

        [DataMember]
        public string IncomingCurrency { get; set; }

        [DataMember]
        public string IncomingIdentifier { get; set; }

        /// <summary>
        /// When null, CustomSource, EventCode and InputId are left out of the serialized output
        /// entirely.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string CustomSource { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? EventCode { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? InputId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public AnalyticsMeasurementType MeasurementType { get; set; }
        #endregion
        #region IDisposable
        /// <summary>
        /// The disposedValue check makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
               
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the runtime from running any finalizer for this object.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
