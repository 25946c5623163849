/*
 * Extends ReportsEntity with the report payload and delivery data: content as bytes or as HTML,
 * comments, the creating user, recipients and a path. Its constructor only forwards its twelve
 * values to the base constructor.
 */
using System;
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Notifications;
using Bratero.CorePlatform.Library.Model.Users;
using Bratero.IndustrialPlatform.Library.Entity.ServiceSummaryDashboard;

namespace Bratero.IndustrialPlatform.Library.Model.ServiceSummaryDashboard
{
    public class Reports : ReportsEntity
    {
        /// <summary>
        /// Starts as an empty array rather than null, so reading Length on a new instance gives
        /// zero instead of throwing.
        /// </summary>
        public byte[] Content { get; set; } = new byte[0];
        public string HtmlContent { get; set; }
        public string Comments { get; set; }
        public User CreatedByUser { get; set; }
        public List<RecipientInfo> RecipientInfos { get; set; }
        public string ReportPath { get; set; }

        /// <summary>
        /// As the only constructor it removes the implicit parameterless one, so each Reports needs
        /// all twelve entity values; the nullable ones such as reportId may be passed as null.
        /// </summary>
        public Reports(
            long? reportId,
            long contextPointId,
            int serviceTypeId,
            int dashboardId,
            int? statusTypeId,
            string displayName,
            string reportName,
            decimal? fileSize,
            long? createdBy,
            DateTime? createdOn,
            long? modifiedBy,
            DateTime? modifiedOn) : base(reportId, contextPointId, serviceTypeId, dashboardId, statusTypeId, displayName, reportName, fileSize, createdBy, createdOn, modifiedBy, modifiedOn)
        {
        }
    }
}
