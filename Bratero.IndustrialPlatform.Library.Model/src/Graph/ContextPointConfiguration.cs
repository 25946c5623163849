/*
 * Pairs a context point's supplement data with the configurations of its measurement instances.
 */
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.IndustrialPlatform.Library.Model.MeasurementInstances;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class ContextPointConfiguration
    {
        public ContextPointSupplement ContextPointLite { get; set; }
        public List<MeasurementInstanceConfiguration> MeasurementInstanceConfigurations { get; set; }
    }
}
