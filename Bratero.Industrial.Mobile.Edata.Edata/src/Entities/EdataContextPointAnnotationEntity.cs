/*
 * SQLite row recording one annotation change for a context point at a measurement time. It keeps
 * the current and previous annotation text together with site, sub-configuration, data status,
 * collection and audit fields.
 */
using Bratero.IndustrialPlatform.Library.Base.Annotations;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using SQLite;

#pragma warning disable 1591
namespace Bratero.Industrial.Mobile.Edata.Edata.Entities
{
    public class EdataContextPointAnnotationEntity
    {
        /// <summary>
        /// SQLite assigns this key on insert; ContextPointAnnotationId is a separate column with no
        /// key constraint.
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
        /// Creator and modifier ids are nullable, so a row may lack either.
        /// </summary>
        public long? CreatedBy { get; set; }
        public long? ModifiedBy { get; set; }
        public Guid? CollectionId { get; set; }

    }
}
#pragma warning restore 1591
