/*
 * Extends the asset configuration with identity and bookkeeping: a string Id, the ContextPointId,
 * optional type and subtype ids, a version number and a received date. The full constructor passes
 * the first ten values through UtilityAssetConfig to the abstract base, then sets its own six. The
 * parameterless constructor leaves everything at its default.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig;

namespace Bratero.IndustrialPlatform.Library.Model.Inventory
{
    public class UtilityContextPointMetadata : UtilityAssetConfig
    {
        public string Id { get; set; }

        public long ContextPointId { get; set; }

        public long? ContextPointTypeId { get; set; }

        public long? ContextPointSubTypeId { get; set; }

        public int Version { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public UtilityContextPointMetadata()
        {
        }

        /// <summary>
        /// assetDataSourceType is the last parameter here, but it is handed to the base in that
        /// constructor's own position, after type.
        /// </summary>
        public UtilityContextPointMetadata(IList<Identifier> identifiers, IList<Identifier> aliases, DateTime? effectiveDate, Product product, Geometry geometry, UtilityTankDetails tankDetails, SalesAccount salesAccount, string name, string type, string id, long contextPointId, long? contextPointTypeId, long? contextPointSubTypeId, int version, DateTime? receivedDate, AssetDataSourceType? assetDataSourceType)
            : base(identifiers, aliases, effectiveDate, product, geometry, tankDetails, salesAccount, name, type, assetDataSourceType)
        {
            Id = id;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            Version = version;
            ReceivedDate = receivedDate;
        }
    }
}
