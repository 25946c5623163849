/*
 * Links an asset, a system and a data source context point with a start and end time, target
 * measurement instance, measurement, tag, types, device, site and corporate account. Its three
 * constructors fill different subsets, and any property a constructor skips keeps its default: 0,
 * null, or DateTime.MinValue for the dates. A reader must therefore know which constructor built
 * the object before trusting a zero or empty value.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class SystemAssetDatasourceDetails
    {
        /// <summary>
        /// No constructor sets AssetCpId or AssetSubTypeId; only their setters give them a value.
        /// </summary>
        public long AssetCpId { get; set; }

        public int AssetTypeId { get; set; }

        public int AssetSubTypeId { get; set; }

        public long SystemCpId { get; set; }

        public int SystemTypeId { get; set; }

        public int SystemSubTypeId { get; set; }

        public long DataSourceCpId { get; set; }

        public DateTime StartOn { get; set; }

        public DateTime EndOn { get; set; }

        public long ToMeasurementInstanceId { get; set; }

        public long MeasurementId { get; set; }

        public string Tag { get; set; }

        public int DataSourceTypeId { get; set; }

        public int DataSourceSubTypeId { get; set; }

        public string DeviceId { get; set; }

        public long SiteCpId { get; set; }

        public long CorporateAccountCpId { get; set; }

        public SystemAssetDatasourceDetails() { }

        /// <summary>
        /// This system-level form sets everything except the asset fields, so AssetCpId,
        /// AssetTypeId and AssetSubTypeId stay 0.
        /// </summary>
        public SystemAssetDatasourceDetails(long systemCpId, int systemTypeId, int systemSubTypeId, long dataSourceCpId, DateTime startOn, DateTime endOn, long toMeasurementInstanceId,
            long measurementId, string tag, int dataSourceTypeId, int dataSourceSubTypeId, string deviceId, long siteCpId, long corporateAccountCpId)
        {
            SystemCpId = systemCpId;
            SystemTypeId = systemTypeId;
            SystemSubTypeId = systemSubTypeId;
            DataSourceCpId = dataSourceCpId;
            StartOn = startOn;
            EndOn = endOn;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            MeasurementId = measurementId;
            Tag = tag;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DeviceId = deviceId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
        }

        /// <summary>
        /// This data-source form sets no system fields, which stay 0. Its last argument fills
        /// AssetTypeId, while AssetCpId and AssetSubTypeId stay 0.
        /// </summary>
        public SystemAssetDatasourceDetails(long dataSourceCpId, DateTime startOn, DateTime endOn, long toMeasurementInstanceId,
            long measurementId, string tag, int dataSourceTypeId, int dataSourceSubTypeId, string deviceId, long siteCpId, long corporateAccountCpId, int assetTypeId)
        {
            DataSourceCpId = dataSourceCpId;
            StartOn = startOn;
            EndOn = endOn;
            ToMeasurementInstanceId = toMeasurementInstanceId;
            MeasurementId = measurementId;
            Tag = tag;
            DataSourceTypeId = dataSourceTypeId;
            DataSourceSubTypeId = dataSourceSubTypeId;
            DeviceId = deviceId;
            SiteCpId = siteCpId;
            CorporateAccountCpId = corporateAccountCpId;
            AssetTypeId = assetTypeId;
        }
        /// <summary>
        /// This system-only form sets just the three system fields. StartOn and EndOn stay
        /// DateTime.MinValue, and Tag and DeviceId stay null.
        /// </summary>
        public SystemAssetDatasourceDetails(long systemCpId, int systemTypeId, int systemSubTypeId)
        {
            SystemCpId = systemCpId;
            SystemTypeId = systemTypeId;
            SystemSubTypeId = systemSubTypeId;
        }
    }
}
