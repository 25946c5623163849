/*
 * Describes an Omni admin account record: ids, the service, plan and context point types with
 * their display names, and audit fields. Four constructors fill different subsets; only the first
 * derives ContextPointTypeName, ServiceTypeDescription and ServicePlanTypeDescription from the
 * ids, and the others leave those names null. ModifiedDate is kept as a string while ModifiedOn is
 * the DateTime.
 */
using System;
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Omni
{
    public class OmniAcountInfo
    {
        public long CorporateAccountId { get; set; }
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
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public long? CreatedBy { get; set; }
        public bool DocumentDbInserted { get; set; }
        public string VersionNo { get; set; }

        public OmniAcountInfo()
        {

        }

        public OmniAcountInfo(int serviceTypeId, long corpAcctId,
            string corporateAcountName, string accountTitle,
            DateTime modifiedDate, int contextPointTypeId,
            int contextPointSubTypeId, string contextPointSubTypeName,
            int servicePlanTypeId, string versionNo, bool documentDbInserted, long modifiedBy, DateTime modifiedOn)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAccountId = corpAcctId;
            CorporateAcountName = corporateAcountName;
            AccountTitle = accountTitle;
            ContextPointTypeId = contextPointTypeId;
            // Casting to ContextPointType and calling ToString yields the member name, or the
            // number as text when the id matches no member.
            ContextPointTypeName = ((ContextPointType)contextPointTypeId).ToString();
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            ModifiedOn = modifiedOn;
            // The string comes from modifiedDate in yyyy-MM-dd form with the time dropped, while
            // ModifiedOn is taken from the separate modifiedOn argument, so the two can differ.
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
            ModifiedBy = modifiedBy;
            ServiceTypeId = serviceTypeId;
            // Enum.GetName reads the ServiceTypeId property, so it must follow that assignment; it
            // returns null when no ServiceType member has this value, leaving the description
            // null.
            ServiceTypeDescription =
              Enum.GetName(typeof(global::Bratero.CorePlatform.Library.Base.WaterServices.ServiceType), ServiceTypeId);

            ServicePlanTypeId = servicePlanTypeId;
            // Same lookup against ServicePlanType; an unknown plan id gives a null description.
            ServicePlanTypeDescription = Enum.GetName(typeof(ServicePlanType), ServicePlanTypeId);
            VersionNo = versionNo;
            DocumentDbInserted = documentDbInserted;
        }


        /// <summary>
        /// Fills ids, dates and flags only; all names and descriptions stay null.
        /// </summary>
        public OmniAcountInfo(int serviceTypeId, long corporateAcountId,
           DateTime modifiedDate, int contextPointTypeId, int contextPointSubTypeId, int servicePlanTypeId, string versionNo, bool documentDbInserted, long modifiedBy, DateTime modifiedOn)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAccountId = corporateAcountId;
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
        /// The contextPointId argument is stored as CorporateAccountId; every field not set here
        /// keeps its default.
        /// </summary>
        public OmniAcountInfo(int serviceTypeId, long contextPointId, DateTime modifiedDate)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAccountId = contextPointId;
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
        }

        /// <param name="contextPointId">Id of CorporateAccount/SiteLevel CP</param>
        /// <param name="contextPointName">Name of CorporateAccount/SiteLevel CP</param>
        public OmniAcountInfo(long contextPointId, string contextPointName)
        {
            // Every other field keeps its default, so numeric ids read as zero and dates as
            // default(DateTime).
            CorporateAccountId = contextPointId;
            CorporateAcountName = contextPointName;
        }
    }
}
