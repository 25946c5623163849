/*
 * Names a context point by id and display name, with integer type and subtype codes; the only
 * constructor requires all four values, so there is no parameterless form.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification;

public class ContextPoint
{
    public string ContextPointName { get; set; }
    public long ContextPointId { get; set; }
    public int CpType { get; set; }
    public int CpSubType { get; set; }
    public ContextPoint(long contextPointId, string contextPointName, int cpType, int cpSubType)
    {
        ContextPointId = contextPointId;
        ContextPointName = contextPointName;
        CpType = cpType;
        CpSubType = cpSubType;
    }
}
