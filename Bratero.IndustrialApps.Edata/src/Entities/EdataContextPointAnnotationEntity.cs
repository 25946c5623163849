/*
 * Describes one row of a SQLite table holding a context point annotation; sqlite-net maps each
 * public property to a column, and the database assigns the auto-increment key on insert.
 */
using Bratero.IndustrialApps.Edata.Models;
using Bratero.IndustrialPlatform.Library.Base.Annotations;
using SQLite;
using System;

namespace Bratero.IndustrialApps.Edata.Entities {
    public class EdataContextPointAnnotationEntity {
        /// <summary>
        /// Left at zero before insert; sqlite-net writes the assigned key back onto the object.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public long EdataCPAnnotationId { get; set; }

        public long ContextPointAnnotationId { get; set; }

        public long ContextPointId { get; set; }

        public AnnotationType AnnotationType { get; set; }

        public DateTime MeasurementDateTime { get; set; }

        public string CurrentAnnotation { get; set; }

        public string PreviousAnnotation { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long SiteId { get; set; }

        public Guid SubConfigurationId { get; set; }

        public DataStatus Status { get; set; }

        /// <summary>
        /// These three are nullable columns, so a row can be stored without them.
        /// </summary>
        public long? CreatedBy { get; set; }

        public long? ModifiedBy { get; set; }

        public Guid? CollectionId { get; set; }
    }
}
