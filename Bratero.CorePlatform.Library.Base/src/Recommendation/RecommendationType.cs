/*
 * Starts at Major = 1, so a default zero names no member.
 */
namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    public enum RecommendationType
    {
        Major =1,
        Minor = 2,
        Reconciled = 3
    }
}
