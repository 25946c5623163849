/*
 * Generic envelope pairing a typed Body with an object-valued Properties dictionary, the shape
 * that IngressProperties' object-dictionary constructors can attach to.
 */
using Bratero.CorePlatform.Library.Base.MultiConfig;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Telemetry;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    public class OnPremCommonCookedMessage<T>
    {
        [DataMember(Order = 1000)]
        public T Body { get; set; }

        [DataMember(Order = 1001)]
        public IDictionary<string, object> Properties { get; set; }
    }
}
