/*
 * Report model types. ContextPointReport extends ContextPointReportEntity with a corporate account
 * name and offers constructors that fill different subsets of inherited fields.
 * ContextPointReportAuthConfig holds the client credentials, tenant, group, scope and API URLs
 * used to authenticate for report embedding. ContextPointReportEmbedResult returns an embed token
 * with the report URL.
 */
using Bratero.IndustrialPlatform.Library.Entity.ContextPointReport;

namespace Bratero.IndustrialPlatform.Library.Model.ContextPointReport
{
    public class ContextPointReport : ContextPointReportEntity
    {
        public string? CorporateAccountName { get; set; }
        public ContextPointReport() : base() { }
        /// <summary>
        /// Sets only the id and report URL. All report identifiers stay at their defaults.
        /// </summary>
        public ContextPointReport(long contextPointId, string powerBIReportUrl)
        {
            ContextPointId = contextPointId;
            PowerBIReportUrl = powerBIReportUrl;
        }
        /// <summary>
        /// Passes the five values to the base constructor and sets nothing here, so
        /// CorporateAccountName stays null.
        /// </summary>
        public ContextPointReport(Int64 contextPointId, string reportId, string groupId, string datasetId, string reportName) : base(contextPointId, reportId, groupId, datasetId, reportName)
        {
        }
        /// <summary>
        /// Fills only id, report id and name. GroupId and DatasetId are left unset.
        /// </summary>
        public ContextPointReport(Int64 contextPointId, string reportId, string reportName)
        {
            ContextPointId = contextPointId;
            ReportId = reportId;
            ReportName = reportName;
        }
        /// <summary>
        /// The only constructor that sets CorporateAccountName. It assigns each field directly
        /// rather than delegating to the five-argument base constructor.
        /// </summary>
        public ContextPointReport(Int64 contextPointId, string reportId, string groupId, string datasetId, string reportName, string corporateAccountName)
        {
            ContextPointId = contextPointId;
            ReportId = reportId;
            GroupId = groupId;
            DatasetId = datasetId;
            ReportName = reportName;
            CorporateAccountName = corporateAccountName;
        }
    }

    public class ContextPointReportAuthConfig
    {
        public ContextPointReportAuthConfig() { }

        /// <summary>
        /// ReportEmbedBaseUrl has no parameter, so it stays null until set separately.
        /// </summary>
        public ContextPointReportAuthConfig(string authorityUrl, string clientId, string clientSecret, string tenantId, string groupId, string scopeBase, string powerBiApiUrl)
        {
            AuthorityUrl = authorityUrl;
            ClientId = clientId;
            ClientSecret = clientSecret;
            TenantId = tenantId;
            GroupId = groupId;
            ScopeBase = scopeBase;
            PowerBiApiUrl = powerBiApiUrl;
        }

        public string? AuthorityUrl { get; set; }
        public string? ClientId { get; set; }
        public string? ClientSecret { get; set; }
        public string? TenantId { get; set; }
        public string? GroupId { get; set; }
        public string? ScopeBase { get; set; }
        public string? PowerBiApiUrl { get; set; }
        public string? ReportEmbedBaseUrl { get; set; }
    }

    public class ContextPointReportEmbedResult
    {
        public string? EmbedToken { get; set; }
        public string? ReportUrl { get; set; }
    }

}
