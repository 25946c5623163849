// Stand-in for Xamarin.Essentials Connectivity: the network state the host sets (EssentialsHost.NetworkAccess).
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access)
        {
            NetworkAccess = access;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        /// <summary>
        /// Unlike Xamarin.Essentials, this reads no real network state; it gives whatever the host
        /// last set.
        /// </summary>
        public static NetworkAccess NetworkAccess => EssentialsHost.NetworkAccess;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        internal static void OnConnectivityChanged(NetworkAccess access)
        {
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(access));
        }
    }
}
