/*
 * Holds the assets, system properties, data sources and measurement maps gathered for one DAG
 * context point and site, and derives a variant that adds account, site and flag identifiers. The
 * derived type's constructors do not fill the collections with full data. Each builds one-element
 * lists, or two data sources for the probe overload, of Asset and DataSource objects holding only
 * ids and names. The shape of a full collection then carries just the keys of one asset. Fields a
 * given constructor does not take stay zero, false or null.
 */
using Bratero.CorePlatform.Library.Entity.Graph;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Measurements;
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetCollection
    {
        public long DagContextPointId { get; set; }
        public string SiteName { get; set; }
        public List<Asset> Assets { get; set; }
        public List<SystemPropertyCollection> SystemProperties { get; set; }
        public List<DataSource> DataSources { get; set; }
        public List<MeasurementContextPointMap> MeasurementContextPointMaps { get; set; }

        public AssetCollection ()
        {
        }

        public AssetCollection (long dagContextPointId,
                                string siteName,
                                List <Asset> assets,
                                List <SystemPropertyCollection> systemProperties,
                                List <DataSource> dataSources,
                                List<MeasurementContextPointMap> measurementContextPointMaps)
        {
            DagContextPointId = dagContextPointId;
            SiteName = siteName;
            Assets = assets;
            SystemProperties = systemProperties;
            DataSources = dataSources;
            MeasurementContextPointMaps = measurementContextPointMaps;
        }
    }

    /// <summary>
    /// DataSourceCpId, DagCpId and ContextPointName are set by none of these constructors: the data
    /// source id goes into DataSources[0].ContextPointId, the DAG id into DagContextPointId and the
    /// name into Assets[0].ContextPointName.
    /// </summary>
    public class AssetCollectionIdentifiers : AssetCollection
    {
        public long DataSourceCpId { get; set; }
        public long DagCpId { get; set; }
        public long AccountCpId { get; set; }
        public long SiteCpId { get; set; }
        public long CorpAccountCpId { get; set; }
        public new string ContextPointName { get; set; }
        public int ContextPointTypeId { get; set; }
        public string TagName { get; set; }
        public bool McpRecord { get; set; }
        public AssetCollectionIdentifiers () : base()
        {
        }

        /// <summary>
        /// Stores the account ids on this object and puts the data source and asset ids on one new
        /// element each; accCpId becomes AccountCpId and corpAccCpId becomes CorpAccountCpId.
        /// </summary>
        public AssetCollectionIdentifiers (long datasourceCpId,
                                           long dagCpId,
                                           long accCpId,
                                           long siteCpId,
                                           long corpAccCpId,
                                           string siteName,
                                           string cpName,
                                           long assetCpId)
        {
            DataSources = new List<DataSource> { new DataSource { ContextPointId = datasourceCpId }}; 
            DagContextPointId = dagCpId;
            Assets = new List<Asset> { new Asset { ContextPointName = cpName, ContextPointId = assetCpId } };
            SiteCpId = siteCpId;
            CorpAccountCpId = corpAccCpId;
            AccountCpId = accCpId;
            SiteName = siteName;
        }

        /// <summary>
        /// Builds one asset that maps a source measurement instance to the asset's own;
        /// DagContextPointId, SiteName, AccountCpId and DataSources stay unset.
        /// </summary>
        public AssetCollectionIdentifiers (bool mcpRecord,
                                           long corpAccCpId,
                                           long siteCpId,
                                           int cpTypeId,
                                           int cpSubTypeId,
                                           string sourceIdentifier,
                                           long measurementInstanceId,
                                           long assetMsId)
        {
            ContextPointTypeId = cpTypeId;
            // MeasurementInstanceIds = { assetMsId } is a collection initializer without new, so
            // it adds to the list the new Asset already holds. It depends on that list existing
            // after the Asset is constructed, and throws NullReferenceException if it does not.
            Assets = new List<Asset> { new Asset {
                ContextPointSubTypeId = cpSubTypeId ,
                MeasurementInstanceIds = { assetMsId },
                DatasourceMeasurementMaps = new List<DatasourceMeasurementMap> {
                    new DatasourceMeasurementMap {
                        // Example: measurementInstanceId 10 and assetMsId 20 give
                        // MeasurementInstanceIds containing 20 and one map from 10 to 20.
                        FromMeasurementInstanceId = measurementInstanceId, 
                        ToMeasurementInstanceId = assetMsId
                    } },
                SourceIdentifier = sourceIdentifier
            } };
            SiteCpId = siteCpId;
            CorpAccountCpId = corpAccCpId;
            McpRecord = mcpRecord;
        }

        /// <summary>
        /// Keeps only the asset id, the tag, and a data source id with its subtype; site, account
        /// and DAG fields stay zero or null.
        /// </summary>
        public AssetCollectionIdentifiers(long assetCpId, long dataSourceCpId, int dataSourceSubTypeId, String tag) 
        {
            DataSources = new List<DataSource> { new DataSource { ContextPointId = dataSourceCpId, ContextPointSubTypeId = dataSourceSubTypeId } };
            TagName = tag;
            Assets = new List<Asset> { new Asset { ContextPointId = assetCpId } };
        }

        public AssetCollectionIdentifiers (long datasourceCpId,
                                           long dagCpId,
                                           long accCpId,
                                           long siteCpId,
                                           long corpAccCpId,
                                           string siteName,
                                           string cpName,
                                           long assetCpId, long probeCpId)
        {
            // Same as the first identifier constructor except that DataSources gets a second entry
            // for the probe after the main one, so index 0 is still datasourceCpId.
            DataSources = new List<DataSource> { new DataSource { ContextPointId = datasourceCpId }, new DataSource { ContextPointId = probeCpId } };
            DagContextPointId = dagCpId;
            Assets = new List<Asset> { new Asset { ContextPointName = cpName, ContextPointId = assetCpId } };
            SiteCpId = siteCpId;
            CorpAccountCpId = corpAccCpId;
            AccountCpId = accCpId;
            SiteName = siteName;
        }
    }
}
