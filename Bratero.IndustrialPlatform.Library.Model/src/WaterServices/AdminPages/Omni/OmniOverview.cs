/*
 * Holds the Omni overview document for one context point: service type, parent and point type ids,
 * version and audit fields, plus nested OmniOverviewSettings. The full constructor copies each
 * argument straight into its property with no checks or derived values.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniOverview
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public int ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long? ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long CreatedBy { get; set; }
        public OmniOverviewSettings OmniOverviewSettings { get; set; }

        public OmniOverview()
        {

        }

        /// <summary>
        /// ModifiedDate is taken as a ready-made string, not formatted from a DateTime here, so
        /// callers choose its format. ParentId is int while ContextPointId is long, so a parent id
        /// beyond the int range cannot be passed.
        /// </summary>
        public OmniOverview(string id, int serviceTypeId, int parentId, int parentTypeId, int parentSubTypeId, long contextPointId, int contextPointTypeId, int contextPointSubTypeId, string versionNo, string modifiedDate, DateTime modifiedOn, long? modifiedBy, DateTime createdOn, long createdBy, OmniOverviewSettings omniOverviewSettings)
        {
            this.Id = id;
            this.ServiceTypeId = serviceTypeId;
            this.ParentId = parentId;
            this.ParentTypeId = parentTypeId;
            this.ParentSubTypeId = parentSubTypeId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ModifiedDate = modifiedDate;
            this.VersionNo = versionNo;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            // The settings object is stored by reference, so later changes to it show through this
            // overview.
            this.OmniOverviewSettings = omniOverviewSettings;
        }
    }


}
