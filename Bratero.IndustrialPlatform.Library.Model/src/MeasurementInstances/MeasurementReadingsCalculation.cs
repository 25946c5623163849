/*
 * Pairs one calculated measurement instance's configuration with a list of lite readings for its
 * variables.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementReadingsCalculation
    {
       
        public MeasurementInstanceConfiguration calculatedMeasurementInstanceConfiguration { get; set; }
        public List<MeasurementInstanceReadingLite> variableReadings { get; set; }
    }

}
