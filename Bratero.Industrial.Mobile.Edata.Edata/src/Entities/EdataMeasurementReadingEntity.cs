/*
 * SQLite row holding one reading of a measurement instance at a given time. Current and previous
 * values are each kept as a nullable number and as text, with their annotations, data status,
 * units, source and audit fields.
 */
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataMeasurementReadingEntity
    {
        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementReadingEntityId { get; set; }
        public long MeasurementInstanceId { get; set; }
        public long SiteId { get; set; }
        public Guid SubConfigurationId { get; set; }
        public long ContextPointId { get; set; }
        /// <summary>
        /// The ModelExtensions list conversion builds MeasurementReading from the Previous fields
        /// only; the Current value, text and annotation are not read there.
        /// </summary>
        public string CurrentValueText { get; set; }
        public double? CurrentValue { get; set; }
        public string PreviousValueText { get; set; }
        /// <summary>
        /// PreviousValue and PreviousValueText are independent columns, so one can be set while the
        /// other is null.
        /// </summary>
        public double? PreviousValue { get; set; }
        public DateTime MeasurementInstanceDateTime { get; set; }
        public string PreviousAnnotation { get; set; }
        public string CurrentAnnotation { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime ModifiedOn { get; set; }
        public DataStatus Status { get; set; }
        public string VelrirelNumericsUnitOrSpecies { get; set; }
        public string UnitName { get; set; }
        public long? CreatedBy { get; set; }
        public long? ModifiedBy { get; set; }
        public Guid? CollectionId { get; set; }
        public OriginType OriginType { get; set; }
        public SourceApplication SourceApplication { get; set; }
    }
}
#pragma warning restore 1591
