/*
 * Maps one CSV row to a partition key, a row key and three boolean flags.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ServiceRequest.Models
{
    public class CsvRecord
    {
        public string PartitionKey { get; set; }

        public string RowKey { get; set; }

        public bool OMNI { get; set; }

        public bool WQ { get; set; }

        public bool WSI { get; set; }
    }
}
