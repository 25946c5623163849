/*
 * Wrappers that each hold a single list, V, of DataValues or RecommendationValues.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class ValueMain
    {
        public List<DataValues> V { get; set; }
    }

    public class ValueRecommendation
    {
        public List<RecommendationValues> V { get; set; }
    }
}
