/*
 * Describes log definitions read from JSON. Logs holds a list of Log entries under the key log,
 * and each Log carries its settings as strings plus a header list and a di list. Unlike EventLogs,
 * none of these lists use SingleOrArrayConverter.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Logs
    {
        [JsonProperty("log")]
        public List<Log> log { get; set; }
    }

    public class Log
    {
        public string id { get; set; }
        public string name { get; set; }
        public string interval { get; set; }
        public string outputtype { get; set; }
        public string logdayscount { get; set; }
        public string sendinterval { get; set; }
        public string logmaxsize { get; set; }
        public string outputprefix { get; set; }
        public string zip { get; set; }
        public LogHeader header { get; set; }
        public LogDis dis { get; set; }
    }

    public class LogHeader
    {
        public List<string> hdi { get; set; }
    }

    public class LogDis
    {
        public List<string> di { get; set; }
    }
}
