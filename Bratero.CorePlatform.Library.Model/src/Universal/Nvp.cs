/*
 * Holds a single EmailFrequency string; Config exposes it through its Nvp property.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Nvp
    {
        public string EmailFrequency { get; set; }
    }
}
