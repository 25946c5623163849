/*
 * Pairs a string ID with one set of anchor dates held in NewDate.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FiIngestionConfigurations
    {
        public string ID { get; set; }

        public FiIngestionAnchorDate NewDate { get; set; }
    }
}
