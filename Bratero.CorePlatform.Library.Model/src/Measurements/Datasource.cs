/*
 * Describes a data source context point: its name, type and sub-type names, status, optional alias
 * and identifying strings, timestamps, and the measurements mapped to it. The Measurements list is
 * created empty by its initializer before either constructor body runs, and neither constructor
 * touches it, so it is never null on a new instance and callers add mappings afterwards.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Measurements
{
    public class Datasource
    {
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public string ContextPointTypeName { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public string? DatasourceAlias { get; set; }
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Holds a ContextPointStatusType value rather than a raw integer, despite the Id suffix in
        /// its name.
        /// </summary>
        public ContextPointStatusType DataSourceCpStatusTypeId { get; set; }
        public string? SerialNumber { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public String? SourceIdentifier { get; set; }
        public String? SystemName { get; set; }
        public String? SoldToShipTo { get; set; }
        public List<DatasourceMeasurementMap> Measurements { get; set; } = new List<DatasourceMeasurementMap>();
        public Datasource() { }

        /// <summary>
        /// Copies each argument into its property; the alias parameter fills DatasourceAlias, and
        /// ModifiedOn, SerialNumber, SourceIdentifier, SystemName and SoldToShipTo may be null.
        /// </summary>
        public Datasource(long contextPointId, string contextPointName, string contextPointTypeName, string contextPointSubTypeName, string alias, DateTime createdOn, ContextPointStatusType datasourceCpStatusTypeId, string? serialNumber, DateTime? modifiedOn, string? sourceIdentifier, string? systemName, string? soldToShipTo)
        {
            ContextPointId = contextPointId;
            ContextPointName = contextPointName;
            ContextPointTypeName = contextPointTypeName;
            ContextPointSubTypeName = contextPointSubTypeName;
            DatasourceAlias = alias;
            CreatedOn = createdOn;
            DataSourceCpStatusTypeId = datasourceCpStatusTypeId;
            SerialNumber = serialNumber;
            ModifiedOn = modifiedOn;
            SourceIdentifier = sourceIdentifier;
            SystemName = systemName;
            SoldToShipTo = soldToShipTo;
        }
    }
}
