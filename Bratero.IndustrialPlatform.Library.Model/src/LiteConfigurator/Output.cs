/*
 * An output tag paired with its friendly display name.
 */
namespace Bratero.IndustrialPlatform.Library.Model.LiteConfigurator
{
    public class Output
    {
        public string Tag { get; set; }
    public string FriendlyName { get; set; }
    }
}
