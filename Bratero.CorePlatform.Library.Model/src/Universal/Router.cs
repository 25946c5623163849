using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Universal
{
    /// <summary>
    /// Nkvp is a string-to-string map and stays null unless sent.
    /// </summary>
    public class Router
    {
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public Dictionary<string, string> Nkvp { get; set; }
    }
}
