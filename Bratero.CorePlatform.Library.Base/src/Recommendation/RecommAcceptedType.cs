namespace Bratero.CorePlatform.Library.Base.Recommendation
{
    /// <summary>
    /// How a recommendation was accepted (RecommendationParam). No caller names a member; values
    /// arrive as numbers.
    /// </summary>
    public enum RecommAcceptedType
    {
    }
}
