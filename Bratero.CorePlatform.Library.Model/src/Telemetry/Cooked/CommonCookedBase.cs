using System;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Common part of every cooked message: id, identity, metadata and schema version
    /// (ICommonCooked). Derived messages add their payload with higher DataMember orders.
    /// </summary>
    [DataContract]
    public class CommonCookedBase : ICommonCooked
    {
        [DataMember(Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Order = 2)]
        public Ident Ident { get; set; }

        [DataMember(Order = 3)]
        public Meta Meta { get; set; }

        [DataMember(Order = 4)]
        public string SchemaVersion { get; set; }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
