/*
 * Cooked recommendation, serialized as a data contract, that carries the incoming unit and
 * currency; each is left out of serialized output when null. Its dispose methods only set a flag.
 */
using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class ParCookedRecommendation : CookedRecommendation
    {
        #region IDisposable
        private bool disposedValue;
        #endregion
        #region Properties
        [DataMember(EmitDefaultValue = false)]
        public string IncomingUnit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string IncomingCurrency { get; set; }
        #endregion
        #region IDisposable
        protected virtual void Dispose(bool disposing)
        {
            // The flag check makes repeated Dispose calls no-ops.
            if (!disposedValue)
            {
                
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips finalization once disposal has run.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
