using Bratero.CybeDor.Azure.Core.Library.Model.Telemetry.Cooked;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Cpmt
{
    /// <summary>
    /// CpmtData
    /// </summary>
    public class CpmtData
    {
        /// <summary>
        /// ContextId
        /// </summary>
        public long ContextId { get; set; }

        /// <summary>
        /// CpmtDataValues
        /// </summary>
        public Dictionary<long, CpmtMeasurement> CpmtDataValues { get; set; }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CpmtData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="contextId"></param>
        /// <param name="cpmtDataValues"></param>
        public CpmtData(long contextId, Dictionary<long, CpmtMeasurement> cpmtDataValues)
        {
            // The dictionary is kept by reference, so later changes by the caller show through. It
            // is keyed by a long id.
            ContextId = contextId;
            CpmtDataValues = cpmtDataValues;
        }
    }
}
