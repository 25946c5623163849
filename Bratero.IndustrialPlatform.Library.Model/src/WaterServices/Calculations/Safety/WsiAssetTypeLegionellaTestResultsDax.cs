/*
 * Adds a sites object to the shared account, type, duration and record count fields. The object is
 * created with the instance and has no setter, so it is never null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.Calculations.Safety
{
    public class WsiAssetTypeLegionellaTestResultsCommon
    {
        public string account { get; set; }

        public string type { get; set; }

        public string duration { get; set; }

        public long totalRecords { get; set; }
    }

    public class WsiAssetTypeLegionellaTestResultsDax : WsiAssetTypeLegionellaTestResultsCommon
    {
        public WsiAssetTypeLegionellaTestResultsSites sites { get; } = new WsiAssetTypeLegionellaTestResultsSites();
    }
}
