/*
 * Extends CookedRecommendation with a datasource measurement instance id, marked DataMember so
 * data-contract serialization includes it.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    [DataContract]
    public class DataSourceCookedRecommendation:CookedRecommendation
    {
        [DataMember]
        public int DatasourceMsrInstanceId { get; set; }
    }
}
