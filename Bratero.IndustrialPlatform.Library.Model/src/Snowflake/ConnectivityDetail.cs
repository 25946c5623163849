/*
 * One row describing a context point: its corporate account, asset, site and data source context
 * points, type and subtype names and ids, customer and system names, serial number, last reading
 * time, days offline and email addresses. An instance can be filled property by property after the
 * parameterless constructor, or all at once through the full constructor.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Snowflake
{
    public class ConnectivityDetail
    {
        public string CorporateAccountName { get; set; }
        /// <summary>
        /// The asset, site and data source ids are nullable, so a row built property by property
        /// can leave them null, while the type and subtype ids are plain ints that default to zero.
        /// </summary>
        public long? AssetCpId { get; set; }
        public string AssetName { get; set; }
        public long? SiteCpId { get; set; }
        public string SiteName { get; set; }
        public long? DataSourceCpid { get; set; }
        public string ContextPointTypeName { get; set; }
        public int ContextPointTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointName { get; set; }
        public string CustomerName { get; set; }
        public string SystemName { get; set; }
        public string SerialNumber { get; set; }
        public DateTime LastReadingReceivedOn { get; set; }
        public int DaysOffline { get; set; }
        public string EmailAddresses { get; set; }

        /// <summary>
        /// Leaves the ids and strings null, the int fields zero and LastReadingReceivedOn at
        /// DateTime.MinValue.
        /// </summary>
        public ConnectivityDetail()
        {
        }

        /// <summary>
        /// Takes the three context point ids as non-nullable longs, so an instance built here
        /// always has them set, possibly to zero; a null id needs the parameterless constructor.
        /// </summary>
        public ConnectivityDetail(string corporateAccountName, long assetCpId, string assetName, long siteCpId, string siteName, 
            long dataSourceCpid, string contextPointType, int contextPointTypeId, string contextPointSubType, int contextPointSubTypeId, string contextPointName, 
            string customerName, string systemName, string serialNumber, DateTime lastReadingReceivedOn, int daysOffline, string emailAddresses)
        {
            CorporateAccountName = corporateAccountName;
            AssetCpId = assetCpId;
            AssetName = assetName;
            SiteCpId = siteCpId;
            SiteName = siteName;
            DataSourceCpid = dataSourceCpid;
            // The contextPointType and contextPointSubType parameters hold names and land in the
            // ...Name properties, not in the id properties.
            ContextPointTypeName = contextPointType;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeName = contextPointSubType;
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointName = contextPointName;
            CustomerName = customerName;
            SystemName = systemName;
            SerialNumber = serialNumber;
            LastReadingReceivedOn = lastReadingReceivedOn;
            DaysOffline = daysOffline;
            EmailAddresses = emailAddresses;
        }
    }
}
