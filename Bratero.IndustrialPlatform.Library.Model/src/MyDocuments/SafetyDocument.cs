/*
 * Describes one safety document as nullable strings: product, country, region, language, id,
 * version and report type, with the date kept as unparsed text.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class SafetyDocument
    {
        public string? ProductCode { get; set; }
        public string? ProductName { get; set; }
        public string? Country { get; set; }
        public string? Region { get; set; }
        public string? Language { get; set; }

        public string? Id { get; set; }

        public string? Date { get; set; }

        public string? VersionNumber { get; set; }
        public string? ReportType { get; set; }
    }
}
