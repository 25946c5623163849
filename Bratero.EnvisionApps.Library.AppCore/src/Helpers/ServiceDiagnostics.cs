using System.Collections.Generic;

namespace Bratero.EnvisionApps.Library.AppCore.Helpers
{
    /// <summary>
    /// Values in ServiceDetails are strings, so the lengths are stored as text.
    /// </summary>
    public class ServiceDiagnostics
    {
        /// <summary>
        /// This will be the name of the service.
        /// </summary>
        public string ServiceName { get; set; }

        /// <summary>
        /// This will be a list of all the details needed to identify which service is failing.
        /// len(endpoint): The total length of the endpoint
        /// len(content): The total length of the body
        /// len(errors): The total length of the combined errors
        /// msg: In case the status cannot be found yet or the previous 3 keys does not exist, send a message as to what is stopping the process from succeeding.
        /// </summary>
        public Dictionary<string, string> ServiceDetails { get; set; }
    }
}
