using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Base.Interval;

namespace Bratero.CorePlatform.Library.Model.Interval;

/// <summary>
///     Holds Interval details for a contextpoint based on the flag NotifyWhenActivelabelChanges
/// </summary>
[DataContract]
public class Interval
{
    /// <summary>
    ///     Is interval to be considered to be Event interval or Measurement Interval
    /// </summary>
    [DataMember]
    public IntervalType IntervalType
    {
        // Nothing here ties this value to the runtime subclass, EventInterval or
        // MeasurementInterval.
        get;
        set;
    }

    /// <summary>
    ///     Interval Start Date. With Historic/Replay the dates will reflect in the past
    /// </summary>
    [DataMember]
    public DateTime StartDate
    {
        // StartDate and EndDate are not checked against each other, and an unset date reads as
        // DateTime.MinValue.
        get;
        set;
    }

    /// <summary>
    ///     Interval End Date. With Historic/Replay the dates will reflect in the past
    /// </summary>
    [DataMember]
    public DateTime EndDate
    {
        get;
        set;
    }

    /// <summary>
    ///     Based on the NotifyWhenActiveLabelChanges flag enabled, we might receive properties to be taken in to count for
    ///     xyting intervals
    /// </summary>
    [DataMember]
    public Dictionary<string, string> IntervalProperties
    {
        // Null until assigned. DataContractSerializer does not run constructors, so a member
        // missing from the payload stays null.
        get;
        set;
    }
}
