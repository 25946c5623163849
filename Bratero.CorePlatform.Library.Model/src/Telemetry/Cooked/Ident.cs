/*
 * Identifies a context point by id with its earliest timestamp and that timestamp's DateTimeKind.
 * Json.NET reads and writes the DateTimeKind through StringConverter.
 */
using Bratero.CorePlatform.Library.Base.Helper;

using Newtonsoft.Json;

using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class Ident
    {
        public long CpId { get; set; }
        public DateTime Earliest { get; set; }
        [JsonConverter(typeof(StringConverter))]
        public DateTimeKind DateTimeKind { get; set; }
    }
}
