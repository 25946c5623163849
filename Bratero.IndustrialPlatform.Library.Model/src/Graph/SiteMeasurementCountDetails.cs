/*
 * Pairs a site's context point id and name with a measurement count. The three-argument
 * constructor assigns them directly, and the parameterless one leaves them at 0, null and 0.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteMeasurementCountDetails
    {
        public long SiteCpId { get; set; }
        public string SiteName { get; set; }
        public int MeasurementCount { get; set; }

        public SiteMeasurementCountDetails()
        { }

        public SiteMeasurementCountDetails(long siteCpId, string siteName, int measurementCount)
        {
            SiteCpId = siteCpId;
            SiteName = siteName;
            MeasurementCount = measurementCount;
        }
    }
}
