/*
 * Maps each string key to its list of selected measurements; the dictionary is null until
 * assigned, because the property has no initializer.
 */
using System.Collections.Generic;
using Bratero.IndustrialPlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class AssetDetailsConfiguration
    {
        public Dictionary<string,List<SelectedMeasurement>> AssetMeasurementInstances { get; set; }
    }
}
