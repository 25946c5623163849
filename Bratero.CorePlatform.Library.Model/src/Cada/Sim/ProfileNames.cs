/*
 * Pairs a profile name with its APN and PDP value.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class ProfileNames
    {
        public string ProfileName { get; set; }
        public string Apn { get; set; }
        public string Pdp { get; set; }
    }
}
