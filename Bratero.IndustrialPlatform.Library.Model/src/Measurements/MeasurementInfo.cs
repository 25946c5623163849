/*
 * Pairs a measurement definition with one instance of it. Both are settable references and may be
 * null.
 */
using Bratero.CorePlatform.Library.Model.MeasurementInstances;
using Bratero.CorePlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements
{
    public class MeasurementInfo
    {
        public Measurement Measurement { get; set; }
        public MeasurementInstance MeasurementInstance { get; set; }
    }
}
