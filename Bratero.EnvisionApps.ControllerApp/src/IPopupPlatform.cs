/*
 * Declares an initialization event and flag, a system-animation flag, and awaitable add and remove
 * operations for PopupPage instances.
 */
using Bratero.EnvisionApps.ControllerApp;
using System;
using System.Threading.Tasks;

namespace Bratero.EnvisionApps.ControllerApp
{
    public interface IPopupPlatform
    {
        event EventHandler OnInitialized;
        bool IsInitialized { get; }
        bool IsSystemAnimationEnabled { get; }

        Task AddAsync(PopupPage page);
        Task RemoveAsync(PopupPage page);
    }
}
