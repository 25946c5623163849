using System;
namespace Bratero.IndustrialPlatform.Library.Entity.MyDocuments
{
    /// <summary>
    /// MyDocumentEntity contains information about fast reports.
    /// </summary>
    public class MyDocumentEntity
    {
        /// <summary>
        /// Gets or sets MetadataId
        /// </summary>
        /// <value>
        /// MetadataId corresponds to unique Id for report's metadata.
        /// </value>
        public long? MetadataId { get; set; }

        /// <summary>
        /// Gets or sets ContextPointId
        /// </summary>
        /// <value>
        /// ContextPointId corresponds to Id of the context point of report's metadata.
        /// </value>
        public long ContextPointId { get; set; }

        /// <summary>
        /// Gets or sets ServiceTypeId
        /// </summary>
        /// <value>
        /// ServiceTypeId corresponds to Id of the service type of report's metadata.
        /// </value>
        public int ServiceTypeId { get; set; }

        /// <summary>
        /// Gets or sets DashboardId
        /// </summary>
        /// <value>
        /// DashboardId corresponds to Id of the dashboard of report's metadata.
        /// </value>
        public int DashboardId { get; set; }

        /// <summary>
        /// Gets or sets StatusTypeId
        /// </summary>
        /// <value>
        /// StatusTypeId corresponds to Id of the status type of report's metadata.
        /// </value>
        public int? StatusTypeId { get; set; }

        /// <summary>
        /// Gets or sets DisplayName
        /// </summary>
        /// <value>
        /// DisplayName corresponds to displayed name of pdf report.
        /// </value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets FullyQualifiedName
        /// </summary>
        /// <value>
        /// FullyQualifiedName corresponds to name of the report that is sorted at
        /// binary storage.
        /// </value>
        public string FullyQualifiedName { get; set; }

        /// <summary>
        /// Gets or sets DocumentTypeId
        /// </summary>
        /// <value>
        /// DocumentTypeId corresponds to Id for document type.
        /// </value>
        public int? DocumentTypeId { get; set; }

        /// <summary>
        /// Gets or sets DocumentSize
        /// </summary>
        /// <value>
        /// DocumentSize corresponds to size of pdf report.
        /// </value>
        public decimal? DocumentSize { get; set; }

        /// <summary>
        /// Gets or sets CreatedBy
        /// </summary>
        /// <value>
        /// CreatedBy corresponds to Id of the user that created metadata.
        /// </value>
        public long? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets CreatedOn
        /// </summary>
        /// <value>
        /// CreatedOn corresponds to datetime when metadata was created.
        /// </value>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets ModifiedBy
        /// </summary>
        /// <value>
        /// ModifiedBy corresponds to Id of the user that modified metadata.
        /// For cron job, this could be null.
        /// </value>
        public long? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets ModifiedOn
        /// </summary>
        /// <value>
        /// ModifiedOn corresponds to datetime when metadata was modified.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets UrlPath
        /// </summary>
        /// <value>
        /// UrlPath corresponds to where documents gets physically stored.
        /// </value>
        public string UrlPath { get; set; }

        /// <summary>
        /// Parameterless form leaves the non-nullable ContextPointId, ServiceTypeId and DashboardId
        /// at 0, which cannot be told apart from a real zero id. The nullable fields stay null.
        /// </summary>
        public MyDocumentEntity() { }

        /// <summary>
        /// MyDocumentEntity constructor that initializes all the member variables of class.
        /// </summary>
        /// <param name="metadataId"></param>
        /// <param name="contextPointId"></param>
        /// <param name="serviceTypeId"></param>
        /// <param name="dashboardId"></param>
        /// <param name="statusTypeId"></param>
        /// <param name="displayName"></param>
        /// <param name="fullyQualifiedName"></param>
        /// <param name="documentTypeId"></param>
        /// <param name="documentSize"></param>
        /// <param name="createdBy"></param>
        /// <param name="createdOn"></param>
        /// <param name="modifiedBy"></param>
        /// <param name="modifiedOn"></param>
        /// <param name="urlPath"></param>
        public MyDocumentEntity
        (
            long? metadataId,
            long contextPointId,
            int serviceTypeId,
            int dashboardId,
            int? statusTypeId,
            string displayName,
            string fullyQualifiedName,
            int? documentTypeId,
            decimal? documentSize,
            long? createdBy,
            DateTime? createdOn,
            long? modifiedBy,
            DateTime? modifiedOn,
            string urlPath
        ) 
        {
            // MetadataId may be null, for example for a document whose metadata row has no id yet.
            // The constructor passes it through unchanged.
            MetadataId = metadataId;
            ContextPointId = contextPointId;
            ServiceTypeId = serviceTypeId;
            DashboardId = dashboardId;
            StatusTypeId = statusTypeId;
            DisplayName = displayName;
            FullyQualifiedName = fullyQualifiedName;
            DocumentTypeId = documentTypeId;
            DocumentSize = documentSize;
            // Assignment order differs from the parameter order for CreatedOn and CreatedBy. Each
            // field still gets its own argument, so the order has no effect.
            CreatedOn = createdOn;
            CreatedBy = createdBy;
            // ModifiedBy may be null, as the property comment notes for scheduled runs. Nothing
            // here substitutes a default.
            ModifiedBy = modifiedBy;
            ModifiedOn = modifiedOn;
            UrlPath = urlPath;
        }
    }
}
