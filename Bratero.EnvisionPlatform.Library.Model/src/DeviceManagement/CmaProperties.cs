/*
 * Models approver lists stored as JSON. FromJson reads a CmaProperties and the ToJson extension
 * writes one, and both go through the single shared Converter.Settings so the two directions
 * agree. Approver and SpecialApprover have the same two fields but stay separate types, one for
 * each list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement
{
    public class CmaProperties : AppDocumentDbBase
    {
        [JsonProperty("Approvers")]
        public List<Approver> Approvers { get; set; }

        [JsonProperty("SpecialApprovers")]
        public List<SpecialApprover> SpecialApprovers { get; set; }
        public static CmaProperties FromJson(string json) => JsonConvert.DeserializeObject<CmaProperties>(json, Converter.Settings);
    }

    public class Approver
    {
        [JsonProperty("ApproverName")]
        public string ApproverName { get; set; }

        [JsonProperty("ApproverEmail")]
        public string ApproverEmail { get; set; }
    }

    public class SpecialApprover
    {
        [JsonProperty("ApproverName")]
        public string ApproverName { get; set; }

        [JsonProperty("ApproverEmail")]
        public string ApproverEmail { get; set; }
    }

    public static class Serialize
    {
        public static string ToJson(this CmaProperties self) => JsonConvert.SerializeObject(self, Converter.Settings);
    }

    internal static class Converter
    {
        /// <summary>
        /// Metadata properties such as $type are read as ordinary data, and date-like strings stay
        /// strings while reading. The ISO converter treats a date without an offset as UTC.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new Newtonsoft.Json.Converters.IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
