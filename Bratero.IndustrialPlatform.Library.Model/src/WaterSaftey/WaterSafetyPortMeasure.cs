/*
 * Flattens one port measurement row: account, site, asset and port keys and names, the measurement
 * name, its date, and nullable compliance and performance values. It has only the full
 * constructor, so every instance must supply all sixteen arguments, and there is no parameterless
 * constructor.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bratero.IndustrialPlatform.Library.Model.WaterSaftey
{
    public class WaterSafetyPortMeasure
    {
        /// <summary>
        /// Argument order matters because many neighbours share a type: siteKey, dagKey, assetKey
        /// and portKey are all long?, so swapping two of them compiles without error.
        /// </summary>
        public WaterSafetyPortMeasure(int? corporateAccountKey, long? siteKey, long? dagKey, long? assetKey, string assetName, int? assetSubTypeId, string assetSubTypeName, long? portKey, string portName, string measurementname, long? relatedmeasurementId, DateTime date, decimal? compliance, decimal? performance, string incomingDataSource, long? countryKey)
        {
            CorporateAccountKey = corporateAccountKey;
            SiteKey = siteKey;
            DagKey = dagKey;
            AssetKey = assetKey;
            AssetName = assetName;
            AssetSubTypeId = assetSubTypeId;
            AssetSubTypeName = assetSubTypeName;
            PortKey = portKey;
            PortName = portName;
            MeasurementName = measurementname;
            RelatedmeasurementId = relatedmeasurementId;
            Date = date;
            Compliance = compliance;
            Performance = performance;
            IncomingDataSource = incomingDataSource;
            CountryKey = countryKey;
        }

        public int? CorporateAccountKey { get; set; }
        public long? SiteKey { get; set; }
        public long? DagKey { get; set; }
        public long? AssetKey { get; set; }
        public string AssetName { get; set; }
        public int? AssetSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }
        public long? PortKey { get; set; }
        public string PortName { get; set; }
        /// <summary>
        /// MeasurementId and MeasurementKey are never set by the constructor; they stay null unless
        /// assigned afterwards.
        /// </summary>
        public int? MeasurementId { get; set; }
        public int? MeasurementKey { get; set; }

        public string MeasurementName { get; set; }
        public long? RelatedmeasurementId { get; set; }
        public DateTime Date { get; set; }
        public decimal? Compliance { get; set; }
        public decimal? Performance { get; set; }
        public string IncomingDataSource { get; set; }
        public long? CountryKey { get; set; }
    }
}
