namespace Bratero.IndustrialPlatform.Library.Model.Graph;

/// <summary>
/// Links a LIMS source identifier to the account context point it was mapped to, with the time of
/// mapping.
/// </summary>
public class LimsSourceIdentifierCpIdMap
{
    /// <summary>
    /// The source identifier of the lims data source
    /// </summary>
    public string SourceIdentifier { get; set; } = null!;

    /// <summary>
    /// The context point id of the mapped account
    /// </summary>
    public long ToContextPointId { get; set; }

    /// <summary>
    /// The date time when mapping is done
    /// </summary>
    public DateTime MapDate { get; set; }

    public LimsSourceIdentifierCpIdMap()
    {

    }

    /// <summary>
    /// The parameter is spelled "sourcedentifier". Only its position matters to callers.
    /// </summary>
    public LimsSourceIdentifierCpIdMap(string sourcedentifier, long toContextPointId, DateTime mapDate)
    {
        SourceIdentifier = sourcedentifier;
        ToContextPointId = toContextPointId;
        MapDate = mapDate;
    }
}
