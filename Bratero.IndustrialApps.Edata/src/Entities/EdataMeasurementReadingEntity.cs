/*
 * Describes one row of the SQLite table holding a reading for a measurement instance at a site,
 * sub configuration and context point. Each value comes as a current and a previous pair, in text
 * and numeric form, with matching annotations; the list mapping in ModelExtensions builds
 * MeasurementReading from the previous pair only.
 */
using Bratero.CorePlatform.Library.Base;
using Bratero.CorePlatform.Library.Base.Measurement;
using Bratero.IndustrialApps.Edata.Models;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    /// <summary>
    /// Class defines the database structure for the eData application table to store the Measurement Readings
    /// </summary>
    public class EdataMeasurementReadingEntity {

        [PrimaryKey, AutoIncrement]
        public long EdataMeasurementReadingEntityId { get; set; }

        public long MeasurementInstanceId { get; set; }

        public long SiteId { get; set; }

        public Guid SubConfigurationId { get; set; }

        public long ContextPointId { get; set; }

        public string CurrentValueText { get; set; }

        /// <summary>
        /// Nullable, so a reading can hold text with no numeric value.
        /// </summary>
        public double? CurrentValue { get; set; }

        public string PreviousValueText { get; set; }

        public double? PreviousValue { get; set; }

        public DateTime MeasurementInstanceDateTime { get; set; }

        public string PreviousAnnotation { get; set; }

        public string CurrentAnnotation { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public DataStatus Status { get; set; }

        public string VelrirelNumericsUnitOrSpecies { get; set; }

        public string UnitName { get; set; }

        /// <summary>
        /// Nullable, so creator, modifier and collection may be unset.
        /// </summary>
        public long? CreatedBy { get; set; }

        public long? ModifiedBy { get; set; }

        public Guid? CollectionId { get; set; }

        public OriginType OriginType { get; set; }

        public SourceApplication SourceApplication { get; set; }
    }

}
