namespace Bratero.EnvisionPlatform.EnvisionPlatformClient
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The body of a successful Tco SaveProjectVersion response. No caller reads a member of it,
    /// so it keeps every field the service sends.
    /// </summary>
    public partial class SaveProjectVersionOKResponse
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Properties { get; set; } = new Dictionary<string, JToken>();
    }
}
