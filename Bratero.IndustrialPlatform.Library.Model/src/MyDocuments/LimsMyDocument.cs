/*
 * Holds one sample record as plain settable properties; the nullable ids and dates may be absent,
 * and the path list starts empty.
 */
namespace Bratero.IndustrialPlatform.Library.Model.MyDocuments;

public class LimsMyDocument
{
    public Int64 SampleNumber { get; set; }
    public Int64? AssetCpId { get; set; }
    public String AssetName { get; set; }
    public Int64? MappingLocationCpId { get; set; }
    public String MappingLocationName { get; set; }
    public String SubmitterName { get; set; }
    public String ReportedOrigin { get; set; }
    public String ReadyLabel { get; set; }
    public String Analysis { get; set; }
    public String OwnerLab { get; set; }
    public DateTime? SampledDate { get; set; }
    public DateTime? AuthorizedDate { get; set; }
    /// <summary>
    /// Starts as an empty list so entries can be added without a null check; as a list, not a
    /// dictionary, it may hold repeated keys.
    /// </summary>
    public List<KeyValuePair<String, String>> LimsDocumentPath { get; set; } = new List<KeyValuePair<String, String>>();
}
