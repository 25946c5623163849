namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    /// <summary>
    /// Server address and bearer token the client service is built with; the app supplies them.
    /// </summary>
    public interface IServiceOptions
    {
        string BaseUrl { get; }

        string AccessToken { get; }
    }
}
