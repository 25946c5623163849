/*
 * Holds the account-level details shown on an admin page: corporate account, service and plan
 * types, context point type and sub-type, and who modified it and when. Three constructors fill
 * different subsets: the full one also derives the context point type name and the service and
 * plan descriptions from their ids, the ten-argument one copies ids only, and the three-argument
 * one sets just the service type, an id and the date. Any field a constructor skips keeps its
 * default.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Base.Extensions;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    /// <summary>
    /// Account-level admin info. The description fields are derived from the ids only in the full
    /// constructor.
    /// </summary>
    public class WsAcountInfo
    {
        public long CorporateAcountId { get; set; }
        public string CorporateAcountName { get; set; }
        public string AccountTitle { get; set; }
        public int ServiceTypeId { get; set; }
        public string ServiceTypeDescription { get; set; }
        public int ServicePlanTypeId { get; set; }
        public string ServicePlanTypeDescription { get; set; }
        public int ContextPointTypeId { get; set; }
        public string ContextPointTypeName { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        /// <summary>
        /// Text form of the modified date, while ModifiedOn keeps the DateTime; the two
        /// constructors that take both fill them from separate parameters, so they need not agree.
        /// </summary>
        public string? ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public bool DocumentDbInserted { get; set; }
        public string VersionNo { get; set; }

        /// <summary>
        /// Leaves ids at zero, strings null, DocumentDbInserted false and both DateTime values at
        /// DateTime.MinValue.
        /// </summary>
        public WsAcountInfo()
        {
        }
        public WsAcountInfo(int serviceTypeId, long corpAcctId, string corporateAcountName, string accountTitle, DateTime modifiedDate, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName, int servicePlanTypeId, string versionNo, bool documentDbInserted, long modifiedBy, DateTime modifiedOn)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAcountId = corpAcctId;
            CorporateAcountName = corporateAcountName;
            AccountTitle = accountTitle;
            ContextPointTypeId = contextPointTypeId;
            // An id with no matching ContextPointType member turns into its number as text, such
            // as "42".
            ContextPointTypeName = ((ContextPointType)contextPointTypeId).ToString();
            ContextPointSubTypeId = contextPointSubTypeId;
            // Unlike ContextPointTypeName, the sub-type name is taken as given from the caller and
            // not derived from contextPointSubTypeId.
            ContextPointSubTypeName = contextPointSubTypeName;
            ModifiedOn = modifiedOn;
            // The date is kept as yyyy-MM-dd alongside ModifiedOn. For example, 5 March 2024
            // becomes "2024-03-05".
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
            ModifiedBy = modifiedBy;
            ServiceTypeId = serviceTypeId;
            // The id is cast to ServiceType and its text comes from the GetDescription extension;
            // the same is done for the plan type below.
            ServiceTypeDescription = ((ServiceType)serviceTypeId).GetDescription<ServiceType>();
            ServicePlanTypeId = servicePlanTypeId;
            ServicePlanTypeDescription = ((ServicePlanType)servicePlanTypeId).GetDescription<ServicePlanType>();
            VersionNo = versionNo;
            DocumentDbInserted = documentDbInserted;
        }
        /// <summary>
        /// Leaves every name and description field null.
        /// </summary>
        public WsAcountInfo(int serviceTypeId, long corporateAcountId, DateTime modifiedDate, int contextPointTypeId, int contextPointSubTypeId, int servicePlanTypeId, string versionNo, bool documentDbInserted, long modifiedBy, DateTime modifiedOn)
        {
            // No date check is made, so a default DateTime becomes "0001-01-01".
            ServiceTypeId = serviceTypeId;
            CorporateAcountId = corporateAcountId;
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
            ContextPointTypeId = contextPointTypeId;
            ContextPointSubTypeId = contextPointSubTypeId;
            ServicePlanTypeId = servicePlanTypeId;
            VersionNo = versionNo;
            DocumentDbInserted = documentDbInserted;
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
        }
        /// <summary>
        /// The context point id is stored as CorporateAcountId, so this overload treats the two ids
        /// as the same value.
        /// </summary>
        public WsAcountInfo(int serviceTypeId, long contextPointId, DateTime modifiedDate)
        {
            // ModifiedOn and ModifiedBy are not set here, so ModifiedOn stays DateTime.MinValue
            // and only ModifiedDate carries the date.
            ServiceTypeId = serviceTypeId;
            CorporateAcountId = contextPointId;
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
        }
    }
}
