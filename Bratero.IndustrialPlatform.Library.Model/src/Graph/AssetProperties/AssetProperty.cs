/*
 * Bundles the property sections shown for one asset into one serializable object: ATB properties,
 * FED limit instances, Omni design and relationship properties, asset limits and offline
 * configuration. The ATB and Omni design types are named in full from the CorePlatform library
 * namespaces. Each constructor fills a different subset of sections and leaves the rest null.
 * Consumers must therefore expect any section to be missing, not only the nullable
 * OfflineConfiguration.
 */
using Bratero.IndustrialPlatform.Library.Model.Limits;
using Bratero.IndustrialPlatform.Library.Model.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.Graph.AssetProperties
{
    [Serializable]
    public class AssetProperty
    {
        /// <summary>
        /// This is itself and used by the UI tag ASSET.PROPERTIE.ATB
        /// </summary>
        public CorePlatform.Library.Model.Graph.AssetProperties.AtbAssetProperty AtbAssetProperty { get; set; }

        /// <summary>
        /// used by the UI tag ASSET.PROPERTIE.FED.LIMIT
        /// </summary>
        public FEDLimitInstances FEDLimitInstances { get; set; }

        /// <summary>
        /// used by the UI tag ASSET.PROPERTIE.OMNI.DESIGN
        /// </summary>
        public CorePlatform.Library.Model.Omni.OmniDesignProperties OmniDesignProperties { get; set; }

        /// <summary>
        /// used by the UI tag ASSET.PROPERTIE.OMNI.RELATIONSHIP
        /// </summary>
        public OmniRelationshipProperties OmniRelationshipProperties { get; set; }

        /// <summary>
        /// used by the UI tag ASSET.PROPERTIE.WWMS.LIMIT
        /// </summary>
        public AssetLimits AssetLimits { get; set; }

        /// <summary>
        /// Used by the UI tag ASSET.PROPERTIE.OFFLINE
        /// </summary>
        public OfflineConfiguration? OfflineConfiguration { get; set; }

        /// <summary>
        /// Leaves every section null, for serializers and object initializers.
        /// </summary>
        public AssetProperty()
        {
        }

        /// <summary>
        /// Sets the ATB, FED limit, Omni design and Omni relationship sections; AssetLimits and
        /// OfflineConfiguration stay null.
        /// </summary>
        public AssetProperty(CorePlatform.Library.Model.Graph.AssetProperties.AtbAssetProperty atbAssetProperty, FEDLimitInstances fedLimitInstances, CorePlatform.Library.Model.Omni.OmniDesignProperties omniDesignProperties, OmniRelationshipProperties relationship)
        {
            AtbAssetProperty = atbAssetProperty;
            FEDLimitInstances = fedLimitInstances;
            OmniDesignProperties = omniDesignProperties;
            OmniRelationshipProperties = relationship;
        }

        /// <summary>
        /// Sets all six sections.
        /// </summary>
        public AssetProperty(CorePlatform.Library.Model.Graph.AssetProperties.AtbAssetProperty atbAssetProperty, FEDLimitInstances fedLimitInstances, CorePlatform.Library.Model.Omni.OmniDesignProperties omniDesignProperties, OmniRelationshipProperties relationship, AssetLimits assetLimits, OfflineConfiguration offlineConfiguration)
        {
            AtbAssetProperty = atbAssetProperty;
            FEDLimitInstances = fedLimitInstances;
            OmniDesignProperties = omniDesignProperties;
            OmniRelationshipProperties = relationship;
            AssetLimits = assetLimits;
            OfflineConfiguration = offlineConfiguration;
        }

        /// <summary>
        /// Sets only the Omni relationship section, leaving the other five null.
        /// </summary>
        public AssetProperty(OmniRelationshipProperties omniRelationshipProperties)
        {
            OmniRelationshipProperties = omniRelationshipProperties;
        }

        /// <summary>
        /// Sets the ATB, FED limit and asset limit sections, leaving both Omni sections and the
        /// offline configuration null.
        /// </summary>
        public AssetProperty(CorePlatform.Library.Model.Graph.AssetProperties.AtbAssetProperty atbAssetProperty, FEDLimitInstances fedLimitInstances, AssetLimits assetLimits)
        {
            AtbAssetProperty = atbAssetProperty;
            FEDLimitInstances = fedLimitInstances;
            AssetLimits = assetLimits;
        }
    }
}
