/*
 * Carries one datasource's link to a port and an asset, with their sub type ids, an incoming
 * instance string and a creation time. The single constructor copies each argument straight into a
 * settable property.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.AssetHarvesters
{
    /// <summary>
    /// Represents the datasource for auto offline read.
    /// </summary>
    public class DataSourceAutoOfflineEntity
    {
        public long DatasourceCpId { get; set; }
        public long PortCpId { get; set; }
        public long AssetCpId { get; set; }
        public int AssetSubTypeId { get; set; }
        public int PortSubTypeId { get; set; }
        public string IncomingInstance { get; set; }
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// No checks are made, so null strings and any numeric values pass through unchanged.
        /// </summary>
        public DataSourceAutoOfflineEntity(long datasourceCpId, long portCpId, long assetCpId, int assetSubTypeId,int portSubTypeId, string incomingInstance, DateTime createdOn)
        {
            DatasourceCpId = datasourceCpId;
            PortCpId = portCpId;
            AssetCpId = assetCpId;
            AssetSubTypeId = assetSubTypeId;
            PortSubTypeId = portSubTypeId;
            IncomingInstance = incomingInstance;
            CreatedOn = createdOn;
        }
    }
}
