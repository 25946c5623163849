/*
 * Describes one measurement within an account's hierarchy, from sales account, corp account and
 * site down to system, asset, port and data source. It also carries the measurement's limits (set
 * point, low-low, low alarm, high alarm, high-high), its unit and an effective date. Two
 * constructors fill it: one sets identity fields only, the other adds the limit values, unit, date
 * and Stui ids.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceRequest
{
    public class WqDetails
    {

        public string? SalesAccountName { get; set; }
        public long SiteId { get; set; }       
        public long CorpAccountId {  get; set; }
        public string? SystemName { get; set; }
        public string? SystemType { get; set; }
        public string? AssetType { get; set; }
        public int AssetTypeId { get; set; }
        public string? AssetName { get; set; }
        public long AssetCpId { get; set; }
        public string? PortName { get; set; }
        public string? DatasourceType { get; set; }
        public string? MeasurementName { get; set; }
        public long MeasurementId { get; set; }
        public string? SerialNumber { get; set; }
        public int? StuiId { get; set; }
        public short? StuiTypeId { get; set; }
        public string? UOM { get; set; }
        public double? SetPoint { get; set; }
        public double? LowLowLimit { get; set; }
        public double? LowAlarmLimit { get; set; }
        public double? HighHighLimit { get; set; }
        public double? HighAlarmLimit { get; set; }
        /// <summary>
        /// Non-nullable, so records built by the identity-only constructor carry DateTime.MinValue
        /// here.
        /// </summary>
        public DateTime LimitEffectiveDate { get; set; }

        public WqDetails() { }

        /// <summary>
        /// Leaves UOM, the limits, SetPoint, StuiId and StuiTypeId null and LimitEffectiveDate at
        /// DateTime.MinValue. Its arguments run systemType before systemName and end with
        /// corpAccountId and siteId, which differs from the other constructor's order.
        /// </summary>
        public WqDetails(string? salesAccountName, string? systemType, string? systemName, string? assetType, int assetTypeId, string? assetName, long assetCpId, string? portName, string? datasourceType, string? measurementName, long measurementId, string? serialNumber, long corpAccountId, long siteId)
        {
            SalesAccountName = salesAccountName;
            SystemType = systemType;
            SystemName = systemName;
            AssetType = assetType;
            AssetTypeId = assetTypeId;
            AssetName = assetName;
            AssetCpId = assetCpId;
            PortName = portName;
            DatasourceType = datasourceType;
            MeasurementName = measurementName;
            MeasurementId = measurementId;
            SerialNumber = serialNumber;
            CorpAccountId = corpAccountId;
            SiteId = siteId;
        }

        /// <summary>
        /// Takes stuiId as a non-nullable int, so every record made this way has a StuiId even
        /// though the property allows null. The limit arguments come in the order low-low, low
        /// alarm, high-high, high alarm, then set point, so swapping two of them compiles silently.
        /// </summary>
        public WqDetails(string? uOM, double? lowLowLimit, double? lowAlarmLimit, double? highHighLimit, double? highAlarmLimit, double? setPoint, DateTime limitEffectiveDate, string? salesAccountName, long corpAccountId, long siteId, string? systemType, string? systemName, string? assetType, int assetTypeId, string? assetName, long assetCpId, string? portName, string? datasourceType, string? measurementName, long measurementId, string? serialNumber, int stuiId, short? stuiTypeId)
        {
            UOM = uOM;
            LowLowLimit = lowLowLimit;
            LowAlarmLimit = lowAlarmLimit;
            HighHighLimit = highHighLimit;
            HighAlarmLimit = highAlarmLimit;
            SetPoint = setPoint;
            LimitEffectiveDate = limitEffectiveDate;
            SalesAccountName = salesAccountName;
            CorpAccountId = corpAccountId;
            SiteId = siteId;
            SystemType = systemType;
            SystemName = systemName;
            AssetType = assetType;
            AssetTypeId = assetTypeId;
            AssetName = assetName;
            AssetCpId = assetCpId;
            PortName = portName;
            DatasourceType = datasourceType;
            MeasurementName = measurementName;
            MeasurementId = measurementId;
            SerialNumber = serialNumber;
            StuiId = stuiId;
            StuiTypeId = stuiTypeId;
        }
    }
}
