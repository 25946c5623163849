// Stand-in for Xam.Plugin.Connectivity: the device's network state (Xamarin.Essentials stand-in's
// EssentialsHost.NetworkAccess) and a real TCP reachability check.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;
using Xamarin.Essentials;

namespace Plugin.Connectivity.Abstractions
{
    /// <summary>
    /// Derives connectivity from EssentialsHost.NetworkAccess (connected unless None or Unknown)
    /// and tests reachability with a TCP connect raced against a timeout. While connected it lists
    /// WiFi alone, unlike the real plugin, which reports the device's actual connection types.
    /// </summary>
    public enum ConnectionType
    {
        Cellular,
        WiFi,
        Desktop,
        Wimax,
        Other,
        Bluetooth
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }

        IEnumerable<ConnectionType> ConnectionTypes { get; }

        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new ConnectivityImplementation();
    }

    internal sealed class ConnectivityImplementation : IConnectivity
    {
        public bool IsConnected
            => EssentialsHost.NetworkAccess != NetworkAccess.None && EssentialsHost.NetworkAccess != NetworkAccess.Unknown;

        /// <summary>The device's connection is its WiFi while it is connected.</summary>
        public IEnumerable<ConnectionType> ConnectionTypes
            => IsConnected ? new[] { ConnectionType.WiFi } : Array.Empty<ConnectionType>();

        /// <summary>Whether a TCP connection to host:port opens within the timeout (a URL's scheme is dropped).</summary>
        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            if (string.IsNullOrWhiteSpace(host)) throw new ArgumentNullException(nameof(host));
            if (!IsConnected) return false;
            host = host.Replace("http://www.", string.Empty).Replace("http://", string.Empty)
                       .Replace("https://www.", string.Empty).Replace("https://", string.Empty).TrimEnd('/');
            try
            {
                using (var client = new TcpClient())
                {
                    var connect = client.ConnectAsync(host, port);
                    var finished = await Task.WhenAny(connect, Task.Delay(msTimeout));
                    return finished == connect && !connect.IsFaulted && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
