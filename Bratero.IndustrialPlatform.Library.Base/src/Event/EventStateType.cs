using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Base.Event
{
    /// <summary>
    /// Enumerator containing the event of state types.
    /// </summary>
    public enum EventStateType
    {
        /// <summary>
        /// None
        /// </summary>
        [Description("None")]
        None = 0,

        /// <summary>
        /// LowAlarmOn
        /// </summary>
        [Description("Low Alarm On")]
        LowAlarmOn = 1,

        /// <summary>
        /// LowAlarmOff
        /// </summary>
        [Description("Low Alarm Off")]
        LowAlarmOff = 2,

        /// <summary>
        /// HighAlarmOn
        /// </summary>
        [Description("High Alarm On")]
        HighAlarmOn = 3,

        /// <summary>
        /// HighAlarmOff
        /// </summary>
        [Description("High Alarm Off")]
        HighAlarmOff = 4,

        /// <summary>
        /// InLimit
        /// </summary>
        [Description("In Limit")]
        InLimit = 5,

        /// <summary>
        /// OutOfLimit
        /// </summary>
        [Description("Out Of Limit")]
        OutOfLimit = 6,

        /// <summary>
        /// LowAlarmInLimit
        /// </summary>
        [Description("Low Alarm In Limit")]
        LowAlarmInLimit = 7,

        /// <summary>
        /// HighAlarmInLimit
        /// </summary>
        [Description("High Alarm In Limit")]
        HighAlarmInLimit = 8,

        /// <summary>
        /// PredictiveAlarmOn
        /// </summary>
        [Description("Predictive Alarm On")]
        PredictiveAlarmOn = 9,

        /// <summary>
        /// PredictiveAlarmOff
        /// </summary>
        [Description("Predictive Alarm Off")]
        PredictiveAlarmOff = 10,
        //Profile Limit History

        /// <summary>
        /// Insert
        /// </summary>
        [Description("Insert")]
        Insert = 11,

        /// <summary>
        /// Update
        /// </summary>
        [Description("Update")]
        Update = 12,

        /// <summary>
        /// Delete
        /// </summary>
        [Description("Delete")]
        Delete = 13,

        /// <summary>
        /// NoDataAvailable
        /// </summary>
        [Description("No Data Available")]
        NoDataAvailable = 14,
        //Profile Limit History
        
        //WFI Average Flow Over Time 
        [Description("On")]
        On = 15,

        /// <summary>
        /// Values 15 to 20 are the on, delay, off and suppress states for WFI average flow over
        /// time. Their Description text is not spaced like the rest of this enum, so display text
        /// for these members reads as the joined name.
        /// </summary>
        [Description("OnDelay")]
        OnDelay = 16,

        /// <summary>
        /// Stored as 17. Only the explicit numbers hold meaning here, so they must not be
        /// renumbered when members are moved.
        /// </summary>
        [Description("Off")]
        Off = 17,

        /// <summary>
        /// OffDelay is 18 and pairs with OnDelay at 16. The Description text has no space, unlike
        /// the earlier members.
        /// </summary>
        [Description("OffDelay")]
        OffDelay = 18,
        
        /// <summary>
        /// SuppressOn and SuppressOff take 19 and 20. A new state should take the next free number
        /// so that values already stored keep their meaning.
        /// </summary>
        [Description("SuppressOn")]
        SuppressOn = 19,
        
        /// <summary>
        /// This is the last explicit value. WfiAverageFlowOverTimeAlarmEventStateType below uses
        /// implicit numbering from 0, so its numbers do not line up with these.
        /// </summary>
        [Description("SuppressOff")]
        SuppressOff = 20
    }

    /// <summary>
    /// Enumerator with the avaiable event types.
    /// </summary>
    public enum EventTypes
    {
        /// <summary>
        /// LowFailSafe
        /// </summary>
        [Description("Low Failsafe")]
        LowFailSafe = 7,

        /// <summary>
        /// LowAlert
        /// </summary>
        [Description("Low Alert")]
        LowAlert = 8,

        /// <summary>
        /// HighFailsafe
        /// </summary>
        [Description("High Failsafe")]
        HighFailsafe = 9,

        /// <summary>
        /// HighAlert
        /// </summary>
        [Description("High Alert")]
        HighAlert = 10,

        /// <summary>
        /// Feed and channel error.
        /// </summary>
        [Description("Channel Error")]
        ChannelError = 70,

        /// <summary>
        /// Lower threshold indication.
        /// </summary>
        [Description("Minimum Data Point Error")]
        MinimumDataPointError = 71,
    }

    /// <summary>
    /// Enumerator with the avaiable event types.
    /// </summary>
    public enum WfiAverageFlowOverTimeAlarmEventStateType
    {
        /// <summary>
        /// WfiAverageFlowOverTimeLow
        /// </summary>
        [Description("WFI Average Flow Over Time Low")]
        WfiAverageFlowOverTimeLow,

        /// <summary>
        /// WfiAverageFlowOverTimeLowCritical
        /// </summary>
        [Description("WFI Average Flow Over Time Low Critical")]
        WfiAverageFlowOverTimeLowCritical,

        /// <summary>
        /// WfiAverageFlowOverTimeHigh
        /// </summary>
        [Description("WFI Average Flow Over Time High")]
        WfiAverageFlowOverTimeHigh,

        /// <summary>
        /// WfiAverageFlowOverTimeHighCritical
        /// </summary>
        [Description("WFI Average Flow Over Time High Critical")]
        WfiAverageFlowOverTimeHighCritical,
        
        /// <summary>
        /// None
        /// </summary>
        [Description("None")]
        None,
        
        /// <summary>
        /// NoDataAvailable
        /// </summary>
        [Description("No Data Available")]
        NoDataAvailable,
        
        /// <summary>
        /// In Limit
        /// </summary>
        [Description("Average Flow Over Time In Limit")]
        AverageFlowOverTimeInLimit,
    }
}
