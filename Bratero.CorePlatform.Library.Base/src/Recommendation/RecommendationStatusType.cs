/*
 * Implicitly numbered 0 to 2, so an unset status reads as None.
 */
namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    public enum RecommendationStatusType
    {
        None,
        Accepted,
        Completed
    }
}
