/*
 * Describes one quality asset: its ids, parent and context point classification, document type,
 * visibility flags, audit fields and a nested WqAssetSettings. Two constructors fill it. The full
 * one copies its arguments and also derives ContextPointTypeName. The short one records only the
 * service and context point types plus creation and modification audit data.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqAsset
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
        /// <summary>
        /// Nullable, so null stays distinct from an explicit false; IsEnabled below works the same
        /// way.
        /// </summary>
        public bool? HideAsset { get; set; }
        public bool? IsEnabled { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public WqAssetSettings Settings { get; set; }

        public WqAsset()
        { }


        /// <summary>
        /// Copies every argument as given, including ModifiedDate as an already formatted string.
        /// ContextPointTypeName comes from the cast to ContextPointType, which yields the number's
        /// digits when no member matches. CreatedOn is not a parameter and keeps DateTime's minimum
        /// value.
        /// </summary>
        public WqAsset(string id, int serviceTypeId, long parentId, int parentTypeId, int parentSubTypeId,
            long contextPointId, int contextPointTypeId, int contextPointSubTypeId,
            int documentTypeId, int documentSubTypeId, string documentSubTypeName, bool? hideAsset, bool? isEnabled,
            string modifiedDate, string versionNo, DateTime modifiedOn, long modifiedBy, WqAssetSettings settings)
        {
            Id = id;
            ServiceTypeId = serviceTypeId;
            ParentId = parentId;
            ParentTypeId = parentTypeId;
            ParentSubTypeId = parentSubTypeId;
            ContextPointId = contextPointId;
            ContextPointTypeId = contextPointTypeId;
            ContextPointTypeName = ((ContextPointType)ContextPointTypeId).ToString();
            ContextPointSubTypeId = contextPointSubTypeId;
            DocumentTypeId = documentTypeId;
            DocumentSubTypeId = documentSubTypeId;
            DocumentSubTypeName = documentSubTypeName;
            HideAsset = hideAsset;
            IsEnabled = isEnabled;
            ModifiedDate = modifiedDate;
            VersionNo = versionNo;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            Settings = settings;
        }

        /// <summary>
        /// Leaves Id, the parent ids, document fields, name strings and Settings unset. An asset
        /// built this way has a null Settings, so it must be assigned before its lists are read.
        /// </summary>
        public WqAsset(int serviceTypeId, int contextPointTypeId, int contextPointSubTypeId,
                        DateTime createdOn, long modifiedBy, DateTime modifiedOn)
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
