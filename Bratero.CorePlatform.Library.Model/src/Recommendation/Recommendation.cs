/*
 * Serializable shapes for one dated set of recommendation values, with the view model adding a
 * RecommendationType. ReceivedDate has JsonProperty but no DataMember, so Json.NET writes it while
 * DataContractSerializer leaves it out. JsonProperty Order fixes the order of properties in
 * Json.NET output.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Recommendation;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Recommendation;

[DataContract]
public class Recommendation
{
    [JsonProperty(Order = 1)]
    public DateTime? ReceivedDate { get; set; }
    
    [JsonProperty(Order = 2)]
    [DataMember]
    public DateTime RecommendationDate { get; set; }
    
    [JsonProperty(Order = 3)]
    [DataMember]
    public List<IRecommendation> RecommendationValues { get; set; }
}

[DataContract]
public class RecommendationViewModel
{
    /// <summary>
    /// Same rule as in Recommendation: this is written by Json.NET only, not by
    /// DataContractSerializer.
    /// </summary>
    [JsonProperty(Order = 1)]
    public DateTime? ReceivedDate { get; set; }

    [JsonProperty(Order = 2)]
    [DataMember]
    public DateTime RecommendationDate { get; set; }

    [JsonProperty(Order = 3)]
    [DataMember]
    public RecommendationType Type { get; set; }

    [JsonProperty(Order = 4)]
    [DataMember]
    public List<IRecommendation> RecommendationValues { get; set; }

}
