/*
 * Holds one LIMS record in Pascal-case string properties, covering report numbers and file names,
 * test, lab and submitter fields. It has no behaviour or validation, and every member starts null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion.Lims
{
    public class LimsSourceFileRecord
    {
        /// <summary>
        /// ReadyLabel and Readylabel are two separate properties, because C# names are
        /// case-sensitive. Setting one leaves the other unchanged, so readers must know which one
        /// was filled.
        /// </summary>
        public string ReadyLabel { get; set; }
        public string Readylabel { get; set; }
        public string FormattedEntry { get; set; }
        public string Units { get; set; }
        public string Name { get; set; }
        public string SampledDate { get; set; }
        public string RecdDate { get; set; }
        public string ChangedOnDate { get; set; }
        public string ReportNumber { get; set; }
        public string ReportFileName { get; set; }
        /// <summary>
        /// The primary report and its three alternates each have a number and a file name, and
        /// nothing ties a number to its file name.
        /// </summary>
        public string AlternateReportNumber { get; set; }
        public string AlternateReportFileName { get; set; }
        public string Alternate2ReportNumber { get; set; }
        public string Alternate2ReportFileName { get; set; }
        public string Alternate3ReportNumber { get; set; }
        public string Alternate3ReportFileName { get; set; }
        public string Language { get; set; }
        public string SampleNumber { get; set; }
        public string TestNumber { get; set; }
        public string TestName { get; set; }
        public string TextId { get; set; }
        public string OwnerLab { get; set; }
        public string Analysis { get; set; }
        public string CostCenter { get; set; }
        public string ReviewDate { get; set; }
        public string TestList { get; set; }
        public string SubmitterEin { get; set; }
        public string SubmitterName { get; set; }
        /// <summary>
        /// ContextPointId is text, so any conversion to a numeric identifier, and any failure in
        /// it, happens outside this type.
        /// </summary>
        public string ContextPointId { get; set; }
        public string ReportedOrigin { get; set; }
        public string Qualifier { get; set; }
        public string NumericEntry { get; set; }
    }
}
