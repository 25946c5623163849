/*
 * Two data-contract containers that extend CommonCookedBase with a recommendations list. One holds
 * Recommendation items and the other holds RecommendationViewModel items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;

namespace Bratero.CorePlatform.Library.Model.Recommendation;

[DataContract]
public class CommonCookedRecommendations : CommonCookedBase
{ 
    [DataMember(Order = 1000)]
    public List<Recommendation> Recommendations { get; set; }

}

[DataContract]
public class CommonCookedRecommendationViewModel: CommonCookedBase
{
    [DataMember(Order = 1000)]
    public IList<RecommendationViewModel> Recommendations { get; set; }
}
