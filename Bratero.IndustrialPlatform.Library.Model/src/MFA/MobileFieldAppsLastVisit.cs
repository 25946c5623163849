/*
 * Plain data holder for a site visit summary: visit count, visit identifiers and purpose, end
 * date, personnel, signer, source, and task groups per context point. Every member except SiteCpId
 * and NumberOfSiteVisit is nullable, so consumers must handle absent values.
 */
using System;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MFA
{
    public class MobileFieldAppsLastVisit
    {
        public long SiteCpId { get; set; }
        public int NumberOfSiteVisit { get; set; }
        public string? PurposeOfVisit { get; set; }
        public string? ServiceVisitId { get; set; }
        public string? ServiceVisitNumber { get; set; }
        public DateTime? ServiceVisitEndDate { get; set; }
        public string? ServiceVisitPersonnelName { get; set; }
        public List<ServiceVisitTask>? ServiceVisitTasks { get; set; }
        public string? SourceOfVisit { get; set; }

        public string? SignedByUser { get; set; }
    }
}
