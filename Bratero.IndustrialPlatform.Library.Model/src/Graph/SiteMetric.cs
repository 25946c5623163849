/*
 * Describes one site for listing. It extends ContextPoint with the owning divisional account
 * group, client name, address, an AssetCount summary, a graph list and user flags. The 22-argument
 * constructor starts every chain, and each of the four longer constructors runs it first, then
 * creates AssetCount and fills it. Those four store the counts still to be mapped, worked out as
 * differences, rather than the mapped counts. They differ only in whether planned and inventory
 * counts and IsFavorite are set.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class SiteMetric : ContextPoint
    {
        /// <summary>
        /// Same value the base receives as both its context point id and its group id.
        /// </summary>
        public long DivisionalAccountGroupId { get; set; }
        public string ClientName { get; set; }
        /// <summary>
        /// The site's own id. It is kept apart from the base ContextPointId, which holds the group
        /// id in this class.
        /// </summary>
        public long SiteId { get; set; }
        public string SiteName { get; set; }
        public string SiteStreet { get; set; }
        public string SiteCity { get; set; }
        public string SiteStateProvince { get; set; }
        public string SitePostalCode { get; set; }
        public string SiteCountry { get; set; }
        /// <summary>
        /// Null after the parameterless and 22-argument constructors; only the four longer
        /// constructors create it.
        /// </summary>
        public AssetCount AssetCount { get; set; }
        /// <summary>
        /// No constructor here sets this list, so it stays null until a caller assigns it.
        /// </summary>
        public List<ContextPointGraph> SiteGraph { get; set; }
        public string ModifiedByName { get; set; }
        public bool IsOnboarding { get; set; }
        /// <summary>
        /// Set only by the two constructors that take isFavorite; false after every other
        /// constructor.
        /// </summary>
        public bool IsFavorite { get; set; }
        public SiteMetric() : base()
        { }

        /// <summary>
        /// Passes dagId to ContextPoint as the context point id and again as the final group id
        /// argument, with dagName as the context point name. The site's own id and name go to
        /// SiteId and SiteName instead. Address and client fields are copied unchanged.
        /// </summary>
        public SiteMetric(long dagId
            , string dagName
            , long siteId
            , string siteName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , bool canReadWrite
            , string clientName
            , string street
            , string city
            , string stateProvince
            , string postalCode
            , string country
            , string modifiedByName)
            : base(dagId, dagName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, canReadWrite, dagId)
        {
            DivisionalAccountGroupId = dagId;
            ClientName = clientName;
            SiteId = siteId;
            SiteName = siteName;
            SiteStreet = street;
            SiteCity = city;
            SiteStateProvince = stateProvince;
            SitePostalCode = postalCode;
            SiteCountry = country;
            ModifiedByName = modifiedByName;
        }

        public SiteMetric(long dagId
            , string dagName
            , long siteId
            , string siteName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , bool canReadWrite
            , string clientName
            , string street
            , string city
            , string stateProvince
            , string postalCode
            , string country
            , string modifiedByName
            , int totalAssets
            , int totalAssetsMapped
            , int totalDatasources
            , int totalDatasourcesMapped
            , bool isOnboarding)
            : this(dagId, dagName, siteId, siteName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName
                , contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, canReadWrite, clientName, street, city
                , stateProvince, postalCode, country, modifiedByName)
        {
            // AssetCount has no initializer and the chained constructor never sets it, so this
            // branch always creates the object. The check only avoids replacing one that already
            // exists.
            if (AssetCount == null)
            {
                AssetCount = new AssetCount();
            }
            AssetCount.TotalAssets = totalAssets;
            // Stores how many assets remain unmapped, not how many are mapped. For example,
            // totalAssets 10 and totalAssetsMapped 7 give 3. A mapped count above the total gives
            // a negative value, since nothing clamps it.
            AssetCount.TotalAsssetsToBeMapped = totalAssets - totalAssetsMapped;
            AssetCount.TotalDataSources = totalDatasources;
            // The same subtraction applies to data sources: 4 in total with 4 mapped gives 0.
            AssetCount.TotalDataSourcesToBeMapped = totalDatasources - totalDatasourcesMapped;
            IsOnboarding = isOnboarding;

        }

        /// <summary>
        /// Same as the previous constructor, plus IsFavorite.
        /// </summary>
        public SiteMetric(long dagId
            , string dagName
            , long siteId
            , string siteName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , bool canReadWrite
            , string clientName
            , string street
            , string city
            , string stateProvince
            , string postalCode
            , string country
            , string modifiedByName
            , int totalAssets
            , int totalAssetsMapped
            , int totalDatasources
            , int totalDatasourcesMapped
            , bool isOnboarding
            , bool isFavorite)
            : this(dagId, dagName, siteId, siteName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName
                , contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, canReadWrite, clientName, street, city
                , stateProvince, postalCode, country, modifiedByName)
        {
            if (AssetCount == null)
            {
                AssetCount = new AssetCount();
            }
            AssetCount.TotalAssets = totalAssets;
            AssetCount.TotalAsssetsToBeMapped = totalAssets - totalAssetsMapped;
            AssetCount.TotalDataSources = totalDatasources;
            AssetCount.TotalDataSourcesToBeMapped = totalDatasources - totalDatasourcesMapped;
            IsOnboarding = isOnboarding;
            IsFavorite = isFavorite;
        }

        /// <summary>
        /// Adds planned and inventory asset counts, both copied as given; IsFavorite keeps its
        /// default of false.
        /// </summary>
        public SiteMetric(long dagId
            , string dagName
            , long siteId
            , string siteName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , bool canReadWrite
            , string clientName
            , string street
            , string city
            , string stateProvince
            , string postalCode
            , string country
            , string modifiedByName
            , int totalAssets
            , int totalAssetsMapped
            , int totalDatasources
            , int totalDatasourcesMapped
            , int totalassetsplanned
            , int inventoryassetcounts
            , bool isOnboarding)
            : this(dagId, dagName, siteId, siteName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName
                , contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, canReadWrite, clientName, street, city
                , stateProvince, postalCode, country, modifiedByName)
        {
            if(AssetCount == null)
            {
                AssetCount = new AssetCount();
            }
            AssetCount.TotalAssets = totalAssets;
            // Worked as in the other constructors: 12 assets with 12 mapped gives 0 left to map.
            AssetCount.TotalAsssetsToBeMapped = totalAssets - totalAssetsMapped;
            AssetCount.TotalDataSources = totalDatasources;
            AssetCount.TotalDataSourcesToBeMapped = totalDatasources - totalDatasourcesMapped; 
            // Unlike the differences above, these two values are stored exactly as passed.
            AssetCount.TotalAssetsPlanned = totalassetsplanned;
            AssetCount.InventoryAssetCounts = inventoryassetcounts;
            IsOnboarding = isOnboarding;

        }

        /// <summary>
        /// Fullest form: every count, both flags, and planned and inventory counts.
        /// </summary>
        public SiteMetric(long dagId
            , string dagName
            , long siteId
            , string siteName
            , int contextPointStatusTypeId
            , int contextPointTypeId
            , int contextPointSubTypeId
            , string contextPointSubTypeName
            , int contextPointSourceTypeId
            , string sourceIdentifier
            , DateTime createdOn
            , DateTime retiredOn
            , long modifiedBy
            , DateTime modifiedOn
            , bool canReadWrite
            , string clientName
            , string street
            , string city
            , string stateProvince
            , string postalCode
            , string country
            , string modifiedByName
            , int totalAssets
            , int totalAssetsMapped
            , int totalDatasources
            , int totalDatasourcesMapped
            , int totalassetsplanned
            , int inventoryassetcounts
            , bool isOnboarding
            , bool isFavorite) : this(dagId, dagName, siteId, siteName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName
                , contextPointSourceTypeId, sourceIdentifier, createdOn, retiredOn, modifiedBy, modifiedOn, canReadWrite, clientName, street, city
                , stateProvince, postalCode, country, modifiedByName)
        {
            // Always true here for the same reason as in the other constructors, so a fresh
            // AssetCount is created.
            if (AssetCount == null)
            {
                AssetCount = new AssetCount();
            }
            AssetCount.TotalAssets = totalAssets;
            AssetCount.TotalAsssetsToBeMapped = totalAssets - totalAssetsMapped;
            AssetCount.TotalDataSources = totalDatasources;
            AssetCount.TotalDataSourcesToBeMapped = totalDatasources - totalDatasourcesMapped;
            AssetCount.TotalAssetsPlanned = totalassetsplanned;
            AssetCount.InventoryAssetCounts = inventoryassetcounts;
            IsOnboarding = isOnboarding;
            IsFavorite = isFavorite;
        }

    }
}
