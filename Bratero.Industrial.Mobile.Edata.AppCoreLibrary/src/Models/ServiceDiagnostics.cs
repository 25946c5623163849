/*
 * Pairs a service name with a dictionary of string details about that service.
 */
using System.Collections.Generic;

namespace Bratero.Industrial.Mobile.Edata.AppCoreLibrary.Models
{
    public class ServiceDiagnostics
    {
        public string ServiceName { get; set; }
        public Dictionary<string, string> ServiceDetails { get; set; }
    }
}
