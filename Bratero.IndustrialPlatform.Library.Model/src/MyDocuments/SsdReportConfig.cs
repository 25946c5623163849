/*
 * Carries one report URL under reportUrl; the only constructor takes it, so Json.NET deserializes
 * through it by matching the parameter name.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class SsdReportConfig
    {
        [JsonProperty("reportUrl")]
        public string ReportUrl{ get; set; }

        public SsdReportConfig(string reportUrl)
        {
            ReportUrl = reportUrl;
        }
    }
}
