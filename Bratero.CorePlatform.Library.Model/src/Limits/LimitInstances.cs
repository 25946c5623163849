/*
 * Stores the limits configured for a context point together with ownership, type and audit data,
 * on top of LimitInstancesLite.
 */
namespace Bratero.CorePlatform.Library.Model.Limits;

/// <summary>
/// This class is used to store limits for any facility.
/// </summary>
public class LimitInstances : LimitInstancesLite
{
    public string Id
    {
        get; set;
    } = null!;

    public int ServiceTypeId
    {
        get; set;
    }

    public long ParentId
    {
        get; set;
    }

    public int ParentTypeId
    {
        get; set;
    }

    public int ParentSubTypeId
    {
        get; set;
    }

    public int ContextPointTypeId
    {
        get; set;
    }

    public int ContextPointSubTypeId
    {
        get; set;
    }

    public int DocumentTypeId
    {
        get; set;
    }

    public string? DocumentSubTypeName
    {
        get; set;
    }

    public bool? HideAsset
    {
        get; set;
    }

    public bool? IsEnabled
    {
        get; set;
    }

    public string? VersionNo
    {
        get; set;
    }

    /// <summary>
    /// ModifiedDate is a string kept alongside the DateTime ModifiedOn; neither is derived from the
    /// other here.
    /// </summary>
    public string? ModifiedDate
    {
        get; set;
    }

    public DateTime ModifiedOn
    {
        get; set;
    }

    public long ModifiedBy {
        get;
        set;
    }

    public DateTime CreatedOn {
        get;
        set;
    }
    /// <summary>
    /// Declares its own List&lt;Limit&gt; Limits, hiding the base class's List&lt;LimitLite&gt;
    /// Limits. Code holding a LimitInstancesLite reference reads the base list, which is a separate
    /// property.
    /// </summary>
    public List<Limit> Limits {
        get;
        set;
    }
}
