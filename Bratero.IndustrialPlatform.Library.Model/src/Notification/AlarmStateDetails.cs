/*
 * Holds one alarm's state record: the event instance and event ids, a numeric state, timing
 * stamps, a limit with its measured value, and audit fields. The three constructors each fill a
 * different subset of the members, and any member a constructor skips keeps its type default (0,
 * null or DateTime.MinValue).
 */
namespace Bratero.IndustrialPlatform.Library.Model.Notification
{
    public class AlarmStateDetails

    {
        public long EventInstanceID { get; set; }

        public int State { get; set; }

        public DateTime StateStart { get; set; }

        public DateTime LastData { get; set; }

        public DateTime LastVisit { get; set; }

        public double Limit { get; set; }

        /// <summary>
        /// Nullable here, but the first full constructor takes a plain double, so objects built
        /// through it always carry a value.
        /// </summary>
        public double? Value { get; set; }

        public DateTime ModifiedOn { get; set; }

        public long ModifiedBy { get; set; }
        public long EventStateId { get; set; }
        public string IncomingInstance { get; set; }

        public int EventId { get; set; }
        public AlarmStateDetails()
        {

        }

        /// <summary>
        /// This is the only constructor that sets EventStateId and IncomingInstance. ModifiedOn and
        /// ModifiedBy stay at their defaults.
        /// </summary>
        public AlarmStateDetails(long eventStateId, long eventInstanceId, int eventState, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double value, int eventId, string incomingInstance)
        {
            this.EventStateId = eventStateId;
            this.EventInstanceID = eventInstanceId;
            this.IncomingInstance = incomingInstance;
            this.Limit = limit;
            this.State = eventState;
            this.Value = value;
            this.StateStart = stateStart;
            this.LastData = lastData;
            this.LastVisit = lastVisit;
            this.EventId = eventId;
        }

        /// <summary>
        /// Leaves EventStateId at 0, IncomingInstance null and both audit fields at their defaults.
        /// </summary>
        public AlarmStateDetails(long eventInstanceID, int state, DateTime stateStart, DateTime lastData, DateTime lastVisit, double limit, double? value, int eventId)
        {
            this.EventInstanceID = eventInstanceID;
            this.State = state;
            this.StateStart = stateStart;
            this.Limit = limit;
            this.Value = value;
            this.LastData = lastData;
            this.LastVisit = lastVisit;
            this.EventId = eventId;
        }
        /// <summary>
        /// Sets the audit pair ModifiedBy and ModifiedOn but not LastData, LastVisit or EventId,
        /// which stay at DateTime.MinValue, DateTime.MinValue and 0.
        /// </summary>
        public AlarmStateDetails(long eventInstanceID, int state, DateTime stateStart, double limit, double? value, long modifiedBy, DateTime modifiedOn)
        {
            this.EventInstanceID = eventInstanceID;
            this.State = state;
            this.StateStart = stateStart;
            this.ModifiedOn = modifiedOn;
            this.ModifiedBy = modifiedBy;
            this.Limit = limit;
            this.Value = value;
        }
    }
}
