/*
 * Flat record of one data source's connection status and its place in the hierarchy. It covers
 * corporate account, customer, site, asset and system, and a context point with type and subtype
 * ids and names. It also holds a serial number, the last reading time, days offline and an email
 * address string. It does no computation: values are kept as given.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Snowflake;

public class ConnectivityDetail
{
    public string CorporateAccountName { get; set; }

    public long AssetCpId { get; set; }

    public string AssetName { get; set; }

    public long SiteCpId { get; set; }

    public string SiteName { get; set; }

    public long DataSourceCpid { get; set; }

    public string ContextPointTypeName { get; set; }

    public int ContextPointTypeId { get; set; }

    public string ContextPointSubTypeName { get; set; }

    public int ContextPointSubTypeId { get; set; }

    public string ContextPointName { get; set; }

    public string CustomerName { get; set; }

    public string SystemName { get; set; }

    public string SerialNumber { get; set; }

    public DateTime LastReadingReceivedOn { get; set; }

    /// <summary>
    /// This is stored separately from LastReadingReceivedOn and is not derived from it, so the two
    /// agree only if the caller supplies consistent values.
    /// </summary>
    public int DaysOffline { get; set; }

    public string EmailAddresses { get; set; }

    public ConnectivityDetail()
    {
    }

    /// <summary>
    /// The contextPointType and contextPointSubType parameters fill ContextPointTypeName and
    /// ContextPointSubTypeName. Every other parameter maps to the property of the matching name.
    /// </summary>
    public ConnectivityDetail(string corporateAccountName, long assetCpId, string assetName, long siteCpId, string siteName,
        long dataSourceCpid, string contextPointType, int contextPointTypeId, string contextPointSubType, int contextPointSubTypeId, string contextPointName,
        string customerName, string systemName, string serialNumber, DateTime lastReadingReceivedOn, int daysOffline,
        string emailAddresses)
    {
        CorporateAccountName = corporateAccountName;
        AssetCpId = assetCpId;
        AssetName = assetName;
        SiteCpId = siteCpId;
        SiteName = siteName;
        DataSourceCpid = dataSourceCpid;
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
