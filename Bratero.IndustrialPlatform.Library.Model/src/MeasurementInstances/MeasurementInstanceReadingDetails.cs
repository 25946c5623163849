/*
 * Extends MeasurementInstanceReadingLite with the reading's source: a ReadingSourceApplication
 * value plus device and OS strings.
 */
using Bratero.CorePlatform.Library.Base.EData;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
    public class MeasurementInstanceReadingDetails : MeasurementInstanceReadingLite
    {
        public ReadingSourceApplication ReadingSourceApplication { get; set; }
        public string SourceDevice { get; set; }
        public string SourceOS { get; set; }
    }
}
