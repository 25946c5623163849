/*
 * Groups log entries under a single measurement instance id; the list stays null until a caller
 * assigns it.
 */
namespace Bratero.CorePlatform.Library.Model.MeasurementInstances
{
    using System.Collections.Generic;

    public class MeasurementInstanceHistory
    {
        public long MeasurementInstanceId { get; set; }
        public List<MeasurementInstanceLog> MeasurementInstanceLogs { get; set; }
    }
}
