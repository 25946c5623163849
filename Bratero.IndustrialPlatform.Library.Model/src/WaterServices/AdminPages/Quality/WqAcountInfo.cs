/*
 * Holds the account-level fields of a quality admin page and offers four constructors, each
 * filling a different subset of them. Only the widest constructor derives display names: the
 * context point type name from the ContextPointType enum, and the service and service plan
 * descriptions from ServiceType and ServicePlanType. Each constructor that takes a DateTime for
 * the modified date stores it in ModifiedDate as a date-only string, while ModifiedOn keeps a full
 * DateTime. Fields a constructor does not set keep their defaults: null strings, zero numbers,
 * false and DateTime's minimum value.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Quality
{
    public class WqAcountInfo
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
        public bool DocumentDbInserted { get; set; }
        public string VersionNo { get; set; }

        public WqAcountInfo() { }

        /// <summary>
        /// An id with no matching enum member gives different results per field. The cast's
        /// ToString returns the digits, so a context point type id of 999 yields "999".
        /// Enum.GetName returns null for an unmatched ServiceTypeId or ServicePlanTypeId.
        /// </summary>
        public WqAcountInfo(int serviceTypeId, long corpAcctId, string corporateAcountName, string accountTitle,
        DateTime modifiedDate, int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
        int servicePlanTypeId, string versionNo, bool documentDbInserted, long modifiedBy, DateTime modifiedOn)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAccountId = corpAcctId;
            CorporateAcountName = corporateAcountName;
            AccountTitle = accountTitle;
            ContextPointTypeId = contextPointTypeId;
            ContextPointTypeName = ((ContextPointType)contextPointTypeId).ToString();
            ContextPointSubTypeId = contextPointSubTypeId;
            ContextPointSubTypeName = contextPointSubTypeName;
            ModifiedOn = modifiedOn;
            // The custom format keeps only year, month and day and drops modifiedDate's time part;
            // modifiedOn is stored separately with its time.
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");

            ModifiedBy = modifiedBy;
            ServiceTypeId = serviceTypeId;
            ServiceTypeDescription = Enum.GetName(typeof(ServiceType), ServiceTypeId);

            ServicePlanTypeId = servicePlanTypeId;
            ServicePlanTypeDescription = Enum.GetName(typeof(ServicePlanType), ServicePlanTypeId);
            VersionNo = versionNo;
            DocumentDbInserted = documentDbInserted;
        }

        /// <summary>
        /// Sets ids and audit fields only. Every name and description string stays null, so callers
        /// that need them must fill them or use the wider constructor.
        /// </summary>
        public WqAcountInfo(int serviceTypeId, long corporateAcountId, DateTime modifiedDate, int contextPointTypeId,
            int contextPointSubTypeId, int servicePlanTypeId, string versionNo, bool documentDbInserted,
            long modifiedBy, DateTime modifiedOn)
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
        /// The value passed as contextPointId is stored in CorporateAccountId; no other property
        /// holds it.
        /// </summary>
        public WqAcountInfo(int serviceTypeId, long contextPointId, DateTime modifiedDate)
        {
            ServiceTypeId = serviceTypeId;
            CorporateAccountId = contextPointId;
            ModifiedDate = modifiedDate.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Stores the context point id and name in the corporate account id and name properties;
        /// every other field, ModifiedDate included, keeps its default.
        /// </summary>
        public WqAcountInfo(long contextPointId, string contextPointName)
        {
            CorporateAccountId = contextPointId;
            CorporateAcountName = contextPointName;
        }
    }
}
