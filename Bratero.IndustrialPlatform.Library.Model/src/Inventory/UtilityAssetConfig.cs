/*
 * Extends the abstract asset configuration base with a data source type, tank details and a sales
 * account. Both full constructors forward the seven shared values to the base. They differ only in
 * whether they also set TankDetails and SalesAccount. The parameterless constructor leaves every
 * property unset, for callers that fill the properties afterwards.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.Helper;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityAssetConfig : UtilityAssetConfigBase
    {
        /// <summary>
        /// Newtonsoft reads and writes this nullable enum through StringConverter rather than its
        /// default numeric enum handling.
        /// </summary>
        [JsonConverter(typeof(StringConverter))]
        public AssetDataSourceType? AssetDataSourceType { get; set; }

        public UtilityTankDetails TankDetails { get; set; }

        public SalesAccount SalesAccount { get; set; }

        public UtilityAssetConfig()
        {
        }

        /// <summary>
        /// TankDetails and SalesAccount stay null when this overload is used.
        /// </summary>
        public UtilityAssetConfig(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, string name, string type, AssetDataSourceType? assetDataSourceType)
            : base(identifiers, aliases, effectiveDate, product, geometry, name, type)
        {
            AssetDataSourceType = assetDataSourceType;
        }

        public UtilityAssetConfig(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, UtilityTankDetails tankDetails, SalesAccount salesAccount, string name, string type, AssetDataSourceType? assetDataSourceType)
            : base(identifiers, aliases, effectiveDate, product, geometry, name, type)
        {
            AssetDataSourceType = assetDataSourceType;
            TankDetails = tankDetails;
            SalesAccount = salesAccount;
        }
    }
}
