/*
 * Wraps the list of MeasurementWeightFactorMap entries as one object.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class MeasurementWeightFactor
    {
        public List<MeasurementWeightFactorMap> Measurements { get; set; }
    }
}
