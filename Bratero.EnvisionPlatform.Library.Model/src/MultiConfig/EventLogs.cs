/*
 * Describes event log definitions read from JSON. EventLogs holds a list under the key log, and
 * each Eventlogs entry carries its output settings, a header and its events, with each event
 * listing its sources. The event, source and header lists are read through SingleOrArrayConverter,
 * while the top-level log list uses Json.NET's default list handling.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class EventLogs
    {
        [JsonProperty("log")]
        public List<Eventlogs> log { get; set; }
    }

    /// <summary>
    /// Differs from EventLogs only in letter case, so the two names must stay distinct when
    /// renaming either one.
    /// </summary>
    public class Eventlogs
    {
        public string id { get; set; }

        public string name { get; set; }

        public string target { get; set; }

        public string outputtype { get; set; }

        public string sendinterval { get; set; }

        public string logmaxsize { get; set; }

        public string logdayscount { get; set; }

        public string outputprefix { get; set; }

        [JsonProperty("header")]
        public EventLogsHeader header { get; set; }

        [JsonProperty("event")]
        [JsonConverter(typeof(SingleOrArrayConverter<EventLogsEvent>))]
        public List<EventLogsEvent> eventLogsEvent { get; set; }
    }

    public class EventLogsHeader
    {
        [JsonConverter(typeof(SingleOrArrayConverter<string>))]
        public List<string> hdi { get; set; }
    }

    public class EventLogsEvent
    {
        public string type { get; set; }

        [JsonProperty("sources")]
        [JsonConverter(typeof(SingleOrArrayConverter<SourceEvent>))]
        public List<SourceEvent> sources { get; set; }
    }

    public class SourceEvent
    {
        [JsonConverter(typeof(SingleOrArrayConverter<string>))]
        public List<string> source { get; set; }
    }
}
