/*
 * Named set of key-value details about a service, attached as JSON to tracked errors.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class ServiceDiagnostics
    {
        public string ServiceName { get; set; }

        public Dictionary<string, string> ServiceDetails { get; set; }
    }
}
