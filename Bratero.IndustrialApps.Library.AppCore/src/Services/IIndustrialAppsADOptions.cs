namespace Bratero.IndustrialApps.Library.AppCore.Services
{
    /// <summary>
    /// Directory (Azure AD B2C) settings the MSAL client is built from; the app supplies them.
    /// </summary>
    public interface IIndustrialAppsADOptions
    {
        string ClientId { get; }

        string Authority { get; }

        string[] Scopes { get; }
    }
}
