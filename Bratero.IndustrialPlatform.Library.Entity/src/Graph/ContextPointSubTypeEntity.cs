/*
 * Describes one context-point subtype definition: its type and subtype, default and resource
 * names, modification stamp, CDM type and subtype codes with a description, an active flag and an
 * optional integration execution id. The full constructor takes both identifiers as integers and
 * casts them to ContextPointType and ContextPointCommonSubType.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using System;

namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class ContextPointSubTypeEntity
    {
        public ContextPointType ContextPointTypeId { get; set; }

        public ContextPointCommonSubType ContextPointSubTypeId { get; set; }

        public string DefaultContextPointSubTypeName { get; set; }

        public string ContextPointSubTypeResourceName { get; set; }

        public long ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string CdmContextPointTypeCode { get; set; }

        public string CdmContextPointSubTypeCode { get; set; }

        public string CdmContextPointSubTypeDesc { get; set; }

        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable, so a definition with no integration run keeps null here.
        /// </summary>
        public int? DataIntgExecId { get; set; }

        public ContextPointSubTypeEntity()
        {

        }

        public ContextPointSubTypeEntity(int contextPointTypeId, int contextPointSubTypeId, string defaultContextPointSubTypeName, string contextPointSubTypeResourceName, long modifiedBy, DateTime modifiedOn, string cdmContextPointTypeCode, string cdmContextPointSubTypeCode, string cdmContextPointSubTypeDesc, bool isActive, int? dataIntgExecId)
        {
            // Enum casts do not validate, so an integer with no named member, such as 99, is
            // stored as (ContextPointType)99; a bad id shows up only where the value is later
            // compared or switched on.
            ContextPointTypeId = (ContextPointType)contextPointTypeId;
            ContextPointSubTypeId = (ContextPointCommonSubType)contextPointSubTypeId;
            DefaultContextPointSubTypeName = defaultContextPointSubTypeName;
            ContextPointSubTypeResourceName = contextPointSubTypeResourceName;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            CdmContextPointTypeCode = cdmContextPointTypeCode;
            CdmContextPointSubTypeCode = cdmContextPointSubTypeCode;
            CdmContextPointSubTypeDesc = cdmContextPointSubTypeDesc;
            IsActive = isActive;
            DataIntgExecId=dataIntgExecId;
        }
    }
}
