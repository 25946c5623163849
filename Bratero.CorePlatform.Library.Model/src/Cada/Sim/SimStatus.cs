/*
 * Pairs an Iccid with a status string; the parameterless constructor leaves both null.
 */
namespace Bratero.CorePlatform.Library.Model.Cada.Sim
{
    public class SimStatus
    {
        public string Iccid { get; set; }
        public string Status { get; set; }

        public SimStatus()
        {
        }

        public SimStatus(string iccid, string simStatus)
        {
            Iccid = iccid;
            Status = simStatus;
        }
    }
}
