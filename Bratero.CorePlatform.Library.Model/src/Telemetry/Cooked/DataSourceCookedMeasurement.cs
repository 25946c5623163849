/*
 * Adds a datasource measurement instance id to the members inherited from CookedMeasurement.
 */
namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class DataSourceCookedMeasurement : CookedMeasurement
    {

        public int DatasourceMsrInstanceId { get; set; }
    }
}
