/*
 * Root of the demo JSON: a Prefix, a job-status start date held as text, and a list of
 * DemoSoldToShipTo entries that stays null after the parameterless constructor.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Demo
{
    /// <summary>
    /// DemoJson.
    /// </summary>
    public class DemoJson
    {
        public string Prefix { get; set; }

        public string JobStatusStartDate { get; set; }

        public List<DemoSoldToShipTo> DemoSoldToShipTo { get; set; }

        public DemoJson()
        {
        }

        public DemoJson(string prefix, string jobStatusStartDate, List<DemoSoldToShipTo> demoSoldToShipTo)
        {
            Prefix = prefix;
            JobStatusStartDate = jobStatusStartDate;
            DemoSoldToShipTo = demoSoldToShipTo;
        }
    }
}
