/*
 * Pairs ingestion metadata with an optional JSON payload string for one message.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Universal
{
    public class MessageObject
    {
        public IngestionProperties IngestionProperties { get; set; }
        public string? JsonData { get; set; }
    }
}
