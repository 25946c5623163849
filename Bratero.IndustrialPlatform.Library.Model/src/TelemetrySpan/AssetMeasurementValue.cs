/*
 * Carries one measured value for a context point at a given time, plus its data source, receive
 * time and measurement identifiers.
 */
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.IndustrialPlatform.Library.Model.TelemetrySpan;
public class AssetMeasurementValue
{
    public long ContextPointId { get; set; }
    public DateTime MeasureDate { get; set; }
    public double Value { get; set; }
    public DataSourceType DataSource { get; set; }
    public DateTime RecieveDate { get; set; }
    public int MeasurementId { get; set; }
    public long MeasurementInstanceId { get; set; }

    /// <summary>
    /// Only the point, time and value are set here. The other properties keep their type defaults
    /// until they are assigned.
    /// </summary>
    public AssetMeasurementValue(long assetCpId, DateTime measureDate, double value)
    {
        ContextPointId = assetCpId;
        MeasureDate = measureDate;
        Value = value;
    }
}
