/*
 * Data-contract entry carrying a tag, a recommendation source and nullable Minor, Major and V
 * values.
 */
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    [DataContract]
    public class Recommendations
    {
        /// <summary>
        /// EmitDefaultValue false omits Tag from serialized output when it is null. The other
        /// members are written even when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Tag { get; set; }
        [DataMember]
        public string RecommendationSource { get; set; }
        [DataMember]
        public double? Minor { get; set; }
        [DataMember]
        public double? Major { get; set; }
        [DataMember]
        public double? V { get; set; }
    }
}
