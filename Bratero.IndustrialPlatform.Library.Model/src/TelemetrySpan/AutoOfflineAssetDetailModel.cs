/*
 * Adds StartOn and EndOn times to the inherited AutoOfflineAssetDetail identifiers, so one object
 * describes an asset, site, port and data source over a time span.
 */
using Bratero.CorePlatform.Library.Model.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.TelemetrySpan;

public class AutoOfflineAssetDetailModel : AutoOfflineAssetDetail
{
    public DateTime StartOn { get; set; }
    public DateTime EndOn { get; set; }

    public AutoOfflineAssetDetailModel()
    {

    }

    /// <summary>
    /// Fills the inherited identifiers and the span bounds. startOn and endOn are stored exactly as
    /// given, with no reordering.
    /// </summary>
    public AutoOfflineAssetDetailModel(long fromMeasurementInstanceId, long siteCpId, long assetCpId, long portCpId, long dsCpId, DateTime startOn, DateTime endOn)
    {
        FromMeasurementInstanceId = fromMeasurementInstanceId;
        SiteCpId = siteCpId;
        AssetCpId = assetCpId;
        PortCpId = portCpId;
        DsCpId = dsCpId;
        StartOn = startOn;
        EndOn = endOn;
    }
}
