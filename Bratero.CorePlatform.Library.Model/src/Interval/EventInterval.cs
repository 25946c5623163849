/*
 * Extends Interval for event-based intervals with four serialized lists of ITag values, split into
 * active or inactive and in or out. None is initialised, so each is null until assigned.
 */
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;

namespace Bratero.CorePlatform.Library.Model.Interval;

/// <summary>
///     This used when interval type is event based
/// </summary>
public class EventInterval : Interval
{
    [DataMember]
    public List<ITag> ActiveInValues
    {
        get;
        set;
    }

    [DataMember]
    public List<ITag> ActiveOutValues
    {
        get;
        set;
    }

    [DataMember]
    public List<ITag> InActiveInValues
    {
        get;
        set;
    }

    [DataMember]
    public List<ITag> InActiveOutValues
    {
        get;
        set;
    }
}
