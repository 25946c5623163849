/*
 * Models the scada section: a header list of ScadaDetail entries and a holding list whose Holding
 * items each carry their own list of HrItem entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Bratero.EnvisionPlatform.Library.Model.MultiConfig
{
    public class Scada
    {
        [Newtonsoft.Json.JsonProperty("header")]
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<ScadaDetail>))]
        public List<ScadaDetail> Header { get; set; }
        /// <summary>
        /// Holding has no JsonProperty, so Newtonsoft matches it by property name and ignores case
        /// when reading. Every list in this file uses SingleOrArrayConverter instead of the default
        /// list handling.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<Holding>))]
        public List<Holding> Holding { get; set; }
    }

    public class ScadaDetail
    {
        [Newtonsoft.Json.JsonProperty("conn")]
        public string conn { get; set; }
        [Newtonsoft.Json.JsonProperty("node")]
        public string node { get; set; }
        public string scrreg { get; set; }
        public string filereg { get; set; }
    }

    public class Holding
    {
        [Newtonsoft.Json.JsonConverter(typeof(SingleOrArrayConverter<HrItem>))]
        public List<HrItem> hritem { get; set; }
    }

    public class HrItem
    {
        public string id { get; set; }
        public string reg { get; set; }
        public string type { get; set; }
        public string scale { get; set; }
        public string description { get; set; }
    }
}
