/*
 * Holds the application name and version nested in a DigiMessage as plain strings.
 */
using Newtonsoft.Json;

namespace Bratero.IndustrialPlatform.Library.Model.DigiReceiver
{
    /// <summary>
    /// DigiApplication.
    /// </summary>
    public class DigiApplication
    {
        public string name { get; set; }

        public string version { get; set; }
    }
}
