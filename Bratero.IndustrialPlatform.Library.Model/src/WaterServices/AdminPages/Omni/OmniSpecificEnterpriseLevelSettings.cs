/*
 * Holds an Omni enterprise-level settings document for one context point: ids for service, parent,
 * point and document types, visibility and enable flags, version and audit fields, a lifetime
 * savings starting point, a start date and a production impact target. Neither constructor sets
 * LifetimeSiteSavingsStartingPoint, StartDate or ProductionImpactTarget, so they keep their
 * defaults unless assigned.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;
using Bratero.CorePlatform.Library.Model.WaterServices.AdminPages.Omni;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniSpecificEnterpriseLevelSettings
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public long ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointTypeName { get; set; }
        public int DocumentTypeId { get; set; }
        public int DocumentSubTypeId { get; set; }
        public string DocumentSubTypeName { get; set; }
        public bool? HideAsset { get; set; }
        public bool? IsEnabled { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long? CreatedBy { get; set; }
        /// <summary>
        /// A non-nullable long, so an unset starting point reads as zero.
        /// </summary>
        public long LifetimeSiteSavingsStartingPoint { get; set; }
        public DateTime  StartDate { get; set; }
        public OmniAdminPageProductionImpactTarget ProductionImpactTarget { get; set; }

        public OmniSpecificEnterpriseLevelSettings()
        {

        }

        /// <summary>
        /// HideAsset and IsEnabled are nullable, so a null passed in stays distinct from false.
        /// </summary>
        public OmniSpecificEnterpriseLevelSettings(string id, int serviceTypeId, long parentId, int parentTypeId,
                                                    int parentSubTypeId, long contextPointId, int contextPointTypeId, int contextPointSubTypeId,
                                                    int documentTypeId, int documentSubTypeId, string documentSubTypeName, bool? hideAsset, bool? isEnabled,
                                                    string modifiedDate, string versionNo, DateTime modifiedOn, long modifiedBy, DateTime createdOn, long createdBy)
        {
            this.Id = id;
            this.ServiceTypeId = serviceTypeId;
            this.ParentId = parentId;
            this.ParentTypeId = parentTypeId;
            this.ParentSubTypeId = parentSubTypeId;
            this.ContextPointId = contextPointId;
            this.ContextPointTypeId = contextPointTypeId;
            // The name reads ContextPointTypeId after it was set just above, so this order must
            // stay; an id matching no ContextPointType member turns into its digits as text.
            this.ContextPointTypeName = ((ContextPointType)ContextPointTypeId).ToString();
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.DocumentTypeId = documentTypeId;
            this.DocumentSubTypeId = documentSubTypeId;
            this.DocumentSubTypeName = documentSubTypeName;
            this.HideAsset = hideAsset;
            this.IsEnabled = isEnabled;
            // ModifiedDate is stored exactly as passed, with no formatting.
            this.ModifiedDate = modifiedDate;

            this.VersionNo = versionNo;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
        }

        /// <summary>
        /// Parameter order is createdOn, modifiedBy, modifiedOn, createdBy, with the two long ids
        /// and two DateTimes interleaved, so swapped arguments compile without error. Id, parent
        /// ids, document fields, names and ContextPointTypeName are left unset.
        /// </summary>
        public OmniSpecificEnterpriseLevelSettings(int serviceTypeId,
                                                    int contextPointTypeId, int contextPointSubTypeId,
                                                    DateTime createdOn,  long modifiedBy, DateTime modifiedOn, long createdBy)
        {
            this.ServiceTypeId = serviceTypeId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.CreatedOn = createdOn;
            this.CreatedBy = createdBy;
            this.ModifiedBy = modifiedBy;
            this.ModifiedOn = modifiedOn;
        }
    }
}
