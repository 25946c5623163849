namespace Bratero.EnvisionApps.Library.AppCore.Dependencies
{
    /// <summary>
    /// The value IPackageInformation.GetNetworkStatus returns (as a short): FeedBackControl shows 1
    /// as Online and anything else as Offline.
    /// </summary>
    public enum NetworkState : short
    {
        NetworkDown = 0,
        NetworkUp = 1
    }
}
