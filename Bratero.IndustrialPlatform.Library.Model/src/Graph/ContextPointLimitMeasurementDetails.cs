using Bratero.IndustrialPlatform.Library.Model.Limits;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    /// <summary>
    /// Used by Limits Management to get the information about CP's and MSU's
    /// For UI - CopyLimit feature
    /// </summary>
    public class ContextPointLimitMeasurementDetails
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or loop over them
        /// without a null check.
        /// </summary>
        public List<ContextPointLimit> ContextPointLimits { get; set; } = new List<ContextPointLimit>();
        public List<ContextPointMeasurementData> ContextPointMeasurementData { get; set; } = new List<ContextPointMeasurementData>();
    }
}
