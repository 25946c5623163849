/*
 * Pairs one annotation with its list of attachments; the list has no default and stays null until
 * assigned.
 */
namespace Bratero.IndustrialPlatform.Library.Model.ClimateIntelligence
{
    public class RecommendationNotesAndAttachmentDetails
    {
        public RecommendationAnnotation Annotation { get; set; }

        public List<MeasurementInstanceAttachment> Attachments { get; set; }
    }
}
