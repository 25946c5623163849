/*
 * Groups a received-date string with a list of Recommendations, which is not created by default.
 */
using System.Collections.Generic;
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class RecommendationValues
    {
        public string ReceivedDate { get; set; }
        public List<Recommendations> Recommendations { get; set; }
    }
}
