/*
 * Wraps a list of report configs under the key ssdReportConfigs; the constructor stores the given
 * reference as is, including null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments
{
    public class SsdMessageBlock
    {
        [JsonProperty("ssdReportConfigs")]
        public List<SsdReportConfig> SsdReportConfigs { get; set; }

        public SsdMessageBlock(List<SsdReportConfig> ssdReportConfigs)
        {
            SsdReportConfigs = ssdReportConfigs;
        }
    }
}
