/*
 * A flat row of frequency settings for one measurement, identified by definition id, data source
 * and corporate account. It also carries asset and port sub-type ids and their names.
 */
namespace Bratero.IndustrialPlatform.Library.Model.BatchCalculation.Compliance
{
    public class FrequencyEntity
    {
        public string DefinitionId { get; set; }
        public string DataSource { get; set; }
        public long CorporateAccount { get; set; }
        public int MeasurementId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }
        /// <summary>
        /// Nullable, as are the STUI ids and IsEnabled, so null means the value was never filled
        /// rather than zero or false.
        /// </summary>
        public double? Frequency { get; set; }
        public long AssetSubTypeId { get; set; }
        public int PortTypeId { get; set; }
        public long PortSubTypeId { get; set; }
        public string AssetSubTypeName { get; set; }
        public string PortTypeName { get; set; }
        public string PortSubTypeName { get; set; }
        public bool? IsEnabled { get; set; }

        /// <summary>
        /// These Concat strings are separate from the single id and name properties above. Nothing
        /// in this class keeps them consistent with those properties or parses them.
        /// </summary>
        public string PortSubTypeIdConcat { get; set; }
        public string PortSubTypeNameConcat { get; set; }
        public string StuiIdConcat { get; set; }
        public string DataSourceGroupConcat { get; set; }
        public int ContextPointTypeId { get; set; }
    }
}
