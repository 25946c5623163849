/*
 * Project identifiers for logging, coded from 0 (None, the default) through 7.
 */
namespace Bratero.CorePlatform.Library.Base.Logging
{
    public enum ProjectName
    {
        None = 0,
        Platform = 1,
        PlatformApiWeb = 2,
        Analytics = 3,
        Storage = 4,
        CalculationPath = 5,
        OipWfiNotificationDistributor = 6,
        CredentialManagement = 7
    }
}
