/*
 * Holds design properties for an Omni context point: its ids, parent ids and types, document type
 * details, visibility flags, version and audit fields, and cooling and design-frequency settings.
 * Four constructors fill different subsets and leave the rest at default values. Callers therefore
 * must not assume that a field was set by one of the shorter constructors.
 */
using Bratero.CorePlatform.Library.Base.WaterServices.Omni;
using System;

namespace Bratero.CorePlatform.Library.Model.Omni
{
    public class OmniDesignProperties
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public long ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }

        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }

        public int DocumentTypeId { get; set; }
        public int DocumentSubTypeId { get; set; }

        public string? DocumentSubTypeName { get; set; }

        public bool HideAsset { get; set; }
        public bool IsEnabled { get; set; }
        public string VersionNo { get; set; }

        // Format for ModifiedDate is 'yyyy-MM-dd'
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }

        public int ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }

        public CoolingSide CoolingWater { get; set; }
        public CoolingDirection Current { get; set; }
        /// <summary>
        /// No constructor sets this, so it keeps the enum's default value unless assigned
        /// afterwards.
        /// </summary>
        public OmniAssetDesignDataFrequencyTypes DesignDataFrequency { get; set; }
        public OmniAssetDesignSettings? Settings { get; set; }

        /// <summary>
        /// Leaves every property at its default: null strings and references, zeros and false.
        /// </summary>
        public OmniDesignProperties() { }

        /// <summary>
        /// Copies the arguments into their properties, with coolingWaterSide filling CoolingWater
        /// and current filling Current; DesignDataFrequency is not among the arguments.
        /// </summary>
        public OmniDesignProperties(string id, int serviceTypeId, long parentId, int parentTypeId, int parentSubTypeId,
                                    long contextPointId, int contextPointTypeId, int contextPointSubTypeId,
                                    int documentTypeId, int documentSubTypeId, string? documentSubTypeName,
                                    bool hideAsset, bool isEnabled,
                                    string versionNo, string modifiedDate, DateTime modifiedOn, int modifiedBy, DateTime createdOn,
                                    CoolingSide coolingWaterSide, CoolingDirection current,
                                    OmniAssetDesignSettings? settings)
        {
            this.Id = id;
            this.ServiceTypeId = serviceTypeId;
            this.ParentId = parentId;
            this.ParentTypeId = parentTypeId;
            this.ParentSubTypeId = parentSubTypeId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;

            this.DocumentTypeId = documentTypeId;
            this.DocumentSubTypeId = documentSubTypeId;
            this.DocumentSubTypeName = documentSubTypeName;

            this.HideAsset = hideAsset;
            this.IsEnabled = isEnabled;
            this.VersionNo = versionNo;
            // Formats modifiedOn as year-month-day and drops the time of day, so ModifiedDate and
            // ModifiedOn name the same day.
            this.ModifiedDate = modifiedOn.ToString("yyyy-MM-dd");
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.CreatedOn = createdOn;

            this.CoolingWater = coolingWaterSide;
            this.Current = current;
            this.Settings = settings;
        }

        /// <summary>
        /// Sets only the context point id and its type and sub-type ids; Id, VersionNo and
        /// ModifiedDate stay null, and everything else stays at its default.
        /// </summary>
        public OmniDesignProperties(long contextPointId, int contextPointTypeId, int contextPointSubTypeId)
        {
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
        }

        /// <summary>
        /// Sets only the context point id and the parent id; all other properties stay at their
        /// defaults, including ParentTypeId and ParentSubTypeId.
        /// </summary>
        public OmniDesignProperties(long contextPointId, long parentId)
        {
            this.ContextPointId = contextPointId;
            this.ParentId = parentId;
        }
    }
}
