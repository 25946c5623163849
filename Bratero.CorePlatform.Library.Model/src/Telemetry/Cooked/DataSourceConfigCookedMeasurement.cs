/*
 * Adds an integer DatasourceMsrInstanceId to the CookedConfigMeasurement members.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class DataSourceConfigCookedMeasurement : CookedConfigMeasurement
    {
        public int DatasourceMsrInstanceId { get; set; }
    }
}
