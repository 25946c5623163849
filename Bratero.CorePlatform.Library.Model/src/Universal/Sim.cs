/*
 * Holds three string identifiers of a SIM, with no behaviour.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Sim
    {
        public string ICCID { get; set; }
        public string IMSI { get; set; }
        public string MDN { get; set; }

    }
}
