/*
 * Universes an identity belongs to, coded 1 to 14; zero matches no member.
 */
namespace Bratero.CorePlatform.Library.Base.Identity
{
    public enum ContextUniverse
    {
        Controller = 1,
        Train = 2,
        Tank = 3,
        Node = 4,
        IpAddress = 5,
        Facility = 6,
        ReadyLabel = 7,
        MdeSampleLocation = 8,
        Universal = 9,
        Condenser = 10,
        /// <summary>
        /// Marked Obsolete, so any use of SampleLocation raises a compiler warning, while keeping
        /// the member keeps 11 mapped to a name when parsed.
        /// </summary>
        [System.Obsolete("This sample location value is no longer valid. It was used for the Contoso IoT POC.")]
        SampleLocation = 11,
        ContextPoint = 12,
        Collector = 13,
        Transmitter = 14
    }
}
