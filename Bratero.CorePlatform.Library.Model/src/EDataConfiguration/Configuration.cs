/*
 * Holds one measurement configuration: keys for the record, its partition and its site context
 * point, plus an optional type, context point, template, version and effective date. It also
 * carries a name with visibility and active flags, a list of measurement mappings, and creation
 * and modification audit fields. Three constructors fill different subsets of these properties,
 * and none of them validates its arguments.
 */
using Bratero.CorePlatform.Library.Base.EData;

namespace Bratero.CorePlatform.Library.Model.EDataConfiguration
{
    public class Configuration
    {
        public string? id { get; set;}

        public long PartitionBy { get; set; }

        public long SiteCpId { get; set; }

        public ConfigurationType ConfigurationTypeId { get; set; }

        public long? ContextPointId { get; set; }

        public Guid? TemplateId { get; set; }

        public int? Version { get; set; }

        public string Name { get; set; }

        public bool IsVisibleToCustomer { get; set; }

        /// <summary>
        /// Defaults to true, so an object built by the parameterless constructor starts active;
        /// both other constructors overwrite it with their isActive argument.
        /// </summary>
        public bool IsActive { get; set; } = true;

        public List<MeasurementMapping> Mapping { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public DateTime? CreatedOn { get; set; }

        public long CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        public long? ModifiedBy { get; set; }

        public Configuration()
        {
        }

        /// <summary>
        /// Leaves ConfigurationTypeId at the enum's zero value and ContextPointId, TemplateId,
        /// Version and EffectiveDate null, because it takes no arguments for them.
        /// </summary>
        public Configuration(string id, long partitionBy, long siteCpId, string name, bool isVisibleToCustomer, bool isActive, List<MeasurementMapping> mapping, DateTime? createdOn, long createdBy, DateTime? modifiedOn, long? modifiedBy)
        {
            this.id = id;
            this.PartitionBy = partitionBy;
            this.SiteCpId = siteCpId;
            this.Name = name;
            this.IsVisibleToCustomer = isVisibleToCustomer;
            this.IsActive = isActive;
            // Stores the caller's list reference rather than a copy, so later edits to that list
            // show up in Mapping.
            this.Mapping = mapping;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }

        public Configuration(string id, long partitionBy, long siteCpId, short configurationTypeId, long? contextPointId, Guid? templateId, int? version, string name, bool isVisibleToCustomer, bool isActive, List<MeasurementMapping> mapping, DateTime? effectiveDate, DateTime? createdOn, long createdBy, DateTime? modifiedOn, long? modifiedBy)
        {
            this.id = id;
            this.PartitionBy = partitionBy;
            this.SiteCpId = siteCpId;
            // The cast keeps any short value as is, even one that matches no named
            // ConfigurationType member.
            this.ConfigurationTypeId = (ConfigurationType)configurationTypeId;
            this.ContextPointId = contextPointId;
            this.TemplateId = templateId;
            this.Version = version;
            this.Name = name;
            this.IsVisibleToCustomer = isVisibleToCustomer;
            this.IsActive = isActive;
            this.Mapping = mapping;
            this.EffectiveDate = effectiveDate;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
        }
    }
}
