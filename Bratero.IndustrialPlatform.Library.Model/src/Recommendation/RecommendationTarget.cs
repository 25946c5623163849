/*
 * Names one recommendation target by an optional numeric id and a type string. The constructor
 * copies both; the parameterless form leaves both null.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Recommendation
{
    public class RecommendationTarget
    {
        public long? TargetId { get; set; }
        public string TargetType { get; set; }

        public RecommendationTarget() { }

        public RecommendationTarget(long? targetId, string targetType)
        {
            TargetId = targetId;
            TargetType = targetType;
        }
    }
}
