/*
 * Describes one asset together with its DAG, site, corporate account, type, category and audit
 * fields, plus flags for document and limit processing. The two constructors fill different,
 * overlapping sets of fields. The document flags and DocumentId are set by neither, so they start
 * false and null.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Graph
{
    public class AssetHarvesterWqAsset
    {
        public long DagId { get; set; }
        public long SiteCpId { get; set; }
        public long CorpAccCpId { get; set; }
        public string SiteName { get; set; }
        public string CorpAccName { get; set; }
        public long AssetCpId { get; set; }
        public string AssetName { get; set; }
        public int ContextPointTypeId { get; set; }
        /// <summary>
        /// Enum view of the type id; the int-to-enum casts in the constructors accept any value
        /// without checking that it names a member.
        /// </summary>
        public ContextPointType ContextPointType { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public int ContextPointStatusTypeId { get; set; }
        public bool DoesDocumentExist { get; set; }
        public string DocumentId { get; set; }
        public DateTime AssetCreatedOn { get; set; }
        public long AssetModifiedBy { get; set; }
        public string AssetModifedByName { get; set; }
        public string AssetModifedByEmail { get; set; }
        public long CategoryId { get; set; }
        public string CategoryName { get; set; }
        public bool IsWqAssetSubType { get; set; }

        public bool IsAssetDocCreated { get; set; }

        public bool IsMasterRowPresent { get; set; }
        public bool IsPerformanceLimitUpdated { get; set; }

        public AssetHarvesterWqAsset()
        {
        }

        /// <summary>
        /// Sets ContextPointType from the id but leaves ContextPointTypeId at 0 and AssetName null,
        /// so code reading ContextPointTypeId after this constructor gets 0 rather than the id
        /// passed.
        /// </summary>
        public AssetHarvesterWqAsset(long dagId, long siteCpId, long corpAccCpId, string siteName, string corpAccName, long assetCpId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName)
        {
            DagId = dagId;
            SiteCpId = siteCpId;
            CorpAccCpId = corpAccCpId;
            SiteName = siteName;
            CorpAccName = corpAccName;
            AssetCpId = assetCpId;
            ContextPointType = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
        }
        /// <summary>
        /// Takes corpAccCpId, corpAccName and siteName in a different order from the constructor
        /// above, and does not set SiteCpId. It sets both ContextPointTypeId and ContextPointType
        /// from assetTypeId, so after this constructor the two always agree.
        /// </summary>
        public AssetHarvesterWqAsset(long dagId, long corpAccCpId, string corpAccName, string siteName, long assetCpId, string assetName, int assetTypeId, int assetSubTypeId, string assetSubTypeName, int assetStatusTypeId, DateTime assetCreatedOn,
            long assetModifiedBy, string assetModifedByName, string assetModifedByEmail, long categoryId, string categoryName, bool isWqAssetSubType)
        {
            DagId = dagId;
            CorpAccCpId = corpAccCpId;
            CorpAccName = corpAccName;
            SiteName = siteName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            ContextPointTypeId = assetTypeId;
            ContextPointType = (ContextPointType)assetTypeId;
            ContextPointSubTypeId = assetSubTypeId;
            ContextPointSubTypeName = assetSubTypeName;
            ContextPointStatusTypeId = assetStatusTypeId;
            AssetCreatedOn = assetCreatedOn;
            AssetModifiedBy = assetModifiedBy;
            AssetModifedByName = assetModifedByName;
            AssetModifedByEmail = assetModifedByEmail;
            CategoryId = categoryId;
            CategoryName = categoryName;
            IsWqAssetSubType = isWqAssetSubType;
        }
    }
}
