using System.Collections.Generic;
using Bratero.EnvisionPlatform.Library.Model.Tracking;
namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Data Repository class.
    /// </summary>
    internal class DataRepository
    {
        /// <summary>
        /// Logs
        /// </summary>
        public IList<UsageTracking> Logs { get; private set; } = new List<UsageTracking>();

    }
}
