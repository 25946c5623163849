/*
 * Groups LIMS source file records and sample records with a set of string fields shared by the
 * group. There is no constructor logic, so every member is null until set.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Lims;
using System.Collections.Generic;


namespace Bratero.IndustrialPlatform.Library.Model.Ingestion.Lims
{
    public class LimsData
    {
        /// <summary>
        /// Both collections are IEnumerable and have no initializer, so callers must handle null.
        /// They may also be lazy sequences that are read more than once.
        /// </summary>
        public IEnumerable<LimsSourceFileRecord> Records { get; set; }
        public string ReportedOrigin { get; set; }
        public string ShipTo { get; set; }
        public string SoldTo { get; set; }
        public IEnumerable<LimsSample> SampleRecords { get; set; }
        public string TextId { get; set; }
        public string XCostCenter { get; set; }
        public string OwnerLab { get; set; }
        public string Analysis { get; set; }
    }
}
