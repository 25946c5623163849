namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Names of the navigation parameters that pages hand to each other.
    /// </summary>
    public static class NavigationParameteres
    {
        public const string FacilityId = "FacilityId";
        public const string FacilityDisplayText = "FacilityDisplayText";
        public const string RecommendationId = "RecommendationId";
    }

    /// <summary>
    /// Navigation names of the pages opened by name.
    /// </summary>
    public static class PageNames
    {
        public const string LegendPage = "LegendPage";
    }
}
