/*
 * Describes one interface entry, listed in Gateway under the JSON key Interfaces.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class MacInfo
    {
        public string Mac { get; set; }
        public string Name { get; set; }
        public string Mode { get; set; }
    }
}
