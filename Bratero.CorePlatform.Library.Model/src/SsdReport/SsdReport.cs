/*
 * JSON shapes for a schedule message: a list of groups, each holding report URL entries, with
 * camelCase names fixed by JsonProperty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.SsdReport
{ 
    public class SsdReportUrl
    {
        [JsonProperty("reportUrl")]
        public string ReportUrl { get; set; }
    }

    public class SsdReportUrls
    {
        [JsonProperty("reportUrls")]
        public List<SsdReportUrl> ReportUrls { get; set; }
    }

    public class SsdScheduleMessage
    {
        [JsonProperty("scheduleMessage")]
        public List<SsdReportUrls> ScheduleMessage { get; set; }
    }
}
