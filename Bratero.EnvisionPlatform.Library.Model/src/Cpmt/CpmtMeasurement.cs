/*
 * Bundles a list of measured values and a list of dates with the condenser parameter they belong
 * to.
 */
using Bratero.CybeDor.Azure.Core.Library.Model.Reference;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.Cpmt
{
    /// <summary>
    /// Model for CpmtMeasurement
    /// </summary>
    public class CpmtMeasurement
    {
        /// <summary>
        /// CpmtMeasurements
        /// </summary>
        [JsonProperty]
        public List<double> CpmtMeasurements { get; set; }

        /// <summary>
        /// CondenserParam
        /// </summary>
        [JsonProperty]
        public CondenserParameter CondenserParam { get; set; }

        /// <summary>
        /// CpmtDates
        /// </summary>
        public List<DateTime> CpmtDates { get; set; }

        /// <summary>
        /// The only constructor stores the given list references without copying them; with no
        /// parameterless constructor, Newtonsoft.Json builds instances through this one, matching
        /// JSON names to the parameter names.
        /// </summary>
        public CpmtMeasurement(List<double> cpmtMeasurements, CondenserParameter condenserParam, List<DateTime> cpmtDates)
        {
            CpmtMeasurements = cpmtMeasurements;
            CondenserParam = condenserParam;
            CpmtDates = cpmtDates;
        }
    }
}
