/*
 * Represents a safety overview record with identity, parent and context point classification,
 * service plan type, version and audit fields, and WsOverviewSettings. Besides a plain
 * constructor, it can be built from a FEDWsOverview. In that case a limit type decides the parent
 * ids, context point, context point type and service plan type, and the settings are converted
 * through the WsOverviewSettings constructor that takes FED settings.
 */
using Bratero.CorePlatform.Library.Base.Graph;
using Bratero.CorePlatform.Library.Base.WaterServices;
using Bratero.CorePlatform.Library.Base.Extensions;
using Bratero.IndustrialPlatform.Library.Base.WaterServices;

namespace Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety
{
    public class WsOverview
    {
        public string Id { get; set; }
        public int ServiceTypeId { get; set; }
        public int ParentId { get; set; }
        public int ParentTypeId { get; set; }
        public int ParentSubTypeId { get; set; }
        public int ContextPointTypeId { get; set; }
        public int ContextPointSubTypeId { get; set; }
        public int ServicePlanTypeId { get; set; }
        public long ContextPointId { get; set; }
        public string VersionNo { get; set; }
        public string ModifiedDate { get; set; }
        public DateTime ModifiedOn { get; set; }
        public long ModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public WsOverviewSettings Settings { get; set; }

        public WsOverview() { }

        /// <summary>
        /// Leaves the parent ids, context point type and subtype, and ServicePlanTypeId at zero.
        /// </summary>
        public WsOverview(string id, int serviceTypeId, long contextPointId, string versionNo, string modifiedDate, DateTime modifiedOn, long modifiedBy, DateTime createdOn, WsOverviewSettings settings)
        {
            Id = id;
            ServiceTypeId = serviceTypeId;
            ContextPointId = contextPointId;
            ModifiedDate = modifiedDate;
            VersionNo = versionNo;
            ModifiedOn = modifiedOn;
            ModifiedBy = modifiedBy;
            CreatedOn = createdOn;
            Settings = settings;
        }

        public WsOverview(FEDWsOverview fedWsOverview, int limitType, int brateroParentId, int brateroStandardId, int brateroLegislativeId, long corporateAccounttId)
        {
            // A null source leaves every property at its default, including a null Settings.
            if (fedWsOverview != null)
            {
                Id = fedWsOverview.Id;
                // Legislative limits take the legislative id, standard limits take
                // brateroParentId, and any other type takes brateroStandardId.
                ParentId = limitType == (int)LimitType.LegislativeRangeLimits ? brateroLegislativeId : limitType == (int)LimitType.IndustryLimit ? brateroParentId : brateroStandardId;
                ParentTypeId = 1000;
                // For example, with limitType equal to CorporateLimit, ParentId is
                // brateroStandardId, ParentSubTypeId and ServicePlanTypeId come from the source,
                // ContextPointId is corporateAccounttId, and ContextPointTypeId is CorporateLimit.
                // Only IndustryLimit keeps the source's ContextPointId, sets ParentSubTypeId to 1
                // and sets ServicePlanTypeId to 0.
                ParentSubTypeId = limitType == (int)LimitType.IndustryLimit ? 1 : limitType == (int)LimitType.LegislativeRangeLimits ? brateroLegislativeId : fedWsOverview.ParentSubTypeId;
                ContextPointId = limitType == (int)LimitType.IndustryLimit ? fedWsOverview.ContextPointId : corporateAccounttId;
                // Any limit type other than legislative and corporate, IndustryLimit included,
                // maps to ContextPointType.Asset.
                ContextPointTypeId = limitType == (int)LimitType.LegislativeRangeLimits ? (int)ContextPointType.LegislativeLimit : limitType == (int)LimitType.CorporateLimit ? (int)ContextPointType.CorporateLimit : (int)ContextPointType.Asset;
                ContextPointSubTypeId = 1;
                ServicePlanTypeId = limitType == (int)LimitType.IndustryLimit ? 0 : fedWsOverview.ServicePlanTypeId;
                ServiceTypeId = fedWsOverview.ServiceTypeId;
                VersionNo = fedWsOverview.VersionNo;
                ModifiedDate = fedWsOverview.ModifiedDate;
                ModifiedOn = fedWsOverview.ModifiedOn;
                ModifiedBy = fedWsOverview.ModifiedBy;
                CreatedOn = fedWsOverview.CreatedOn;
                // A null source Settings still yields a WsOverviewSettings object, with null
                // thresholds and system types and an empty range list.
                Settings = new WsOverviewSettings(fedWsOverview.Settings);
            }
        }
    }
}
