namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// Marks the service clients that sign the user in (AlarmsServiceClient,
    /// LiteConfiguratorServiceClient, ServiceClient); no member is called through it.
    /// </summary>
    public interface IAuthenticator
    {
    }
}
