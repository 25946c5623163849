/*
 * Declares a synchronous bandwidth check and an asynchronous API reachability check.
 */
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.Library.AppCore.Dependencies {
    public interface INetworkLog
    {
        bool IsAboveBandwidth();
        Task<bool> IsApiReachable();
    }
}
