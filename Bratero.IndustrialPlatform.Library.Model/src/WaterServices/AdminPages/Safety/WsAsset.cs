/*
 * Holds one asset record. Two constructors fill different subsets of its properties, and unset
 * numbers and dates keep their type defaults.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsAsset
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public int ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public long ContextPointId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string? ContextPointTypeName { get; set; }
        public int DocumentTypeId { get; set; }
        public int DocumentSubTypeId { get; set; }
        public string? DocumentSubTypeName { get; set; }
        /// <summary>
        /// Nullable, so null means not set, which is distinct from false.
        /// </summary>
        public bool? HideAsset { get; set; }
        public bool? IsEnabled { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public WsAssetSettings Settings { get; set; }
        public WsAsset()
        {
        }
        /// <summary>
        /// Full constructor that sets everything except CreatedOn, which stays DateTime.MinValue.
        /// Note that modifiedDate comes before versionNo in the parameter list, the reverse of the
        /// property order.
        /// </summary>
        public WsAsset(string id, int serviceTypeId, int parentId, int parentTypeId, int parentSubTypeId, long contextPointId,
                       int contextPointTypeId, int contextPointSubTypeId, int documentTypeId, int documentSubTypeId, string documentSubTypeName,
                       bool? hideAsset, bool? isEnabled, string modifiedDate, string versionNo, DateTime modifiedOn, long modifiedBy, WsAssetSettings settings)
        {
            Id = id;
            ServiceTypeId = serviceTypeId;
            ParentId = parentId;
            ParentTypeId = parentTypeId;
            ParentSubTypeId = parentSubTypeId;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            // Derived by casting the id to ContextPointType and taking its name, so it follows
            // ContextPointTypeId only at construction and not after later changes to the id. An id
            // with no matching enum member gives its digits, e.g. 999 gives "999".
            ContextPointTypeName = ((ContextPointType)ContextPointTypeId).ToString();
            ContextPointSubTypeId = contextPointSubTypeId;
            DocumentTypeId = documentTypeId;
            DocumentSubTypeId = documentSubTypeId;
            DocumentSubTypeName= documentSubTypeName;
            HideAsset = hideAsset;
            IsEnabled = isEnabled;
            ModifiedDate = modifiedDate;
            VersionNo = versionNo;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            Settings = settings;
        }
        /// <summary>
        /// Minimal constructor: Id, the names, the flags, VersionNo and Settings stay null, and the
        /// id fields not passed stay zero.
        /// </summary>
        public WsAsset(int serviceTypeId, int contextPointTypeId, int contextPointSubTypeId, DateTime createdOn, long modifiedBy, DateTime modifiedOn)
        {
            ServiceTypeId = serviceTypeId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            CreatedOn = createdOn;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
    }
}
