 /*
  * Extends the core data source with the site it sits at and a latest measurement date. Each of
  * the three constructors forwards every argument except the final five to the base data source
  * constructor and builds the Site from those five. The overloads differ only in what reaches the
  * base: the second adds lastReadingReceivedOn, and the third adds that plus soldToShipTo after
  * shipTo. No constructor sets LatestMeasurementDate, so it stays null until assigned.
  */
 #nullable enable
using Bratero.CorePlatform.Library.Model.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.Graph;

public class DataSourceInfo: Bratero.CorePlatform.Library.Model.Graph.DataSource
{
    /// <summary>
    /// Declared non-null but left null by the parameterless constructor; every other constructor
    /// replaces it.
    /// </summary>
    public Bratero.CorePlatform.Library.Model.Graph.Site Site { get; set; } = null!;

    public DateTime? LatestMeasurementDate { get; set; }

    public DataSourceInfo() { }

    /// <summary>
    /// The base receives no last-reading date here. The site's id, name, city, state or province
    /// and street come last and are passed by position, so swapping two of those string arguments
    /// still compiles.
    /// </summary>
    public DataSourceInfo(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string? sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn, string? modelNumber, string? serialNumber, string? soldTo, string? shipTo, string? systemName, string? customerName, string? legacyId, string? readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string? reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn, long siteContextPointId, string? siteName, string? city, string? stateProvince, string? street) : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, systemName, customerName, legacyId, readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn)
    {
        // A new Site is built for each instance from the trailing site arguments, with the
        // nullable name and address parts passed through unchanged.
        Site = new Site(siteContextPointId, siteName, city, stateProvince, street);
    }

    /// <summary>
    /// Like the previous overload, with lastReadingReceivedOn placed after dataSourceModifiedOn and
    /// passed on to the base.
    /// </summary>
    public DataSourceInfo(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string? sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn, string? modelNumber, string? serialNumber, string? soldTo, string? shipTo, string? systemName, string? customerName, string? legacyId, string? readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string? reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn, DateTime? lastReadingReceivedOn, long siteContextPointId, string? siteName, string? city, string? stateProvince, string? street) : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, systemName, customerName, legacyId, readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn, lastReadingReceivedOn)
    {
        Site = new Site(siteContextPointId, siteName, city, stateProvince, street);
    }

    /// <summary>
    /// Adds soldToShipTo between shipTo and systemName. The nullable strings sit side by side, so
    /// argument order must be checked at each call site.
    /// </summary>
    public DataSourceInfo(long contextPointId, string contextPointName, int contextPointStatusTypeId, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int contextPointSourceTypeId, string source, string sourceIdentifier, int? dataIntgExecId, string? sourceSystemCode, DateTime createdOn, DateTime retiredOn, long modifiedBy, DateTime modifiedOn, string? modelNumber, string? serialNumber, string? soldTo, string? shipTo, string? soldToShipTo, string? systemName, string? customerName, string? legacyId, string? readyLabel, int? dataTimeZoneId, int? deviceTimeZoneId, string? reportedOrigin, long dataSourceModifiedBy, DateTime dataSourceModifiedOn, DateTime? lastReadingReceivedOn, long siteContextPointId, string? siteName, string? city, string? stateProvince, string? street) : base(contextPointId, contextPointName, contextPointStatusTypeId, contextPointTypeId, contextPointSubTypeId, contextPointSubTypeName, contextPointSourceTypeId, source, sourceIdentifier, dataIntgExecId, sourceSystemCode, createdOn, retiredOn, modifiedBy, modifiedOn, modelNumber, serialNumber, soldTo, shipTo, soldToShipTo, systemName, customerName, legacyId, readyLabel, dataTimeZoneId, deviceTimeZoneId, reportedOrigin, dataSourceModifiedBy, dataSourceModifiedOn, lastReadingReceivedOn)
    {
        Site = new Site(siteContextPointId, siteName, city, stateProvince, street);
    }
}
