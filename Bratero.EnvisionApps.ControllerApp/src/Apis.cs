namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Service operation names reported with a failed call's diagnostics.
    /// </summary>
    public static class Apis
    {
        public const string GetControllerConfiguration = "GetControllerConfiguration";
        public const string GetFacilitiesByIds = "GetFacilitiesByIds";
        public const string GetRecommendations = "GetRecommendations";
    }
}
