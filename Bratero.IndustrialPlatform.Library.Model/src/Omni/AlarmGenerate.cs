/*
 * AlarmGenerate holds an id and a list of AlarmConfigurations, each mapping data sources to
 * notification detail files and carrying free-form properties. AlarmNotification holds one alarm
 * event instance. Its two constructors fill different subsets of that event: either the current
 * state or the configuration with its delays.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Omni
{
    public class AlarmConfigMappings
    {
        public string Datasource { get; set; }
        public string NotificationDetailsFile { get;set; }
    }

    public class AlarmConfigurations
    {
        public string ConfigId { get; set; }

        public List<AlarmConfigMappings> Mappings { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public Dictionary<string, string> ConfigProperties { get; set; }
    }
    public class AlarmGenerate
    {
        public string Id { get; set; }

        public List<AlarmConfigurations> Configurations { get; set; }
    }

    public class AlarmNotification
    {
        public int EventId { get; set; }
        public long EventInstanceId { get; set; }
        public long ContextPointId { get; set; }
        public string IncomingInstance { get; set; }
        public double? Limit { get; set; }

        public int OnDelay { get; set; }
        public int OffDelay { get; set; }

        public long EventStateId { get; set; }
        public int State { get; set; }
        public DateTime StateStart { get; set; }

        public DateTime LastData { get; set; }
        public DateTime LastVisit { get; set; }

        public double? Value { get; set; }

        /// <summary>
        /// Builds a state snapshot: ContextPointId, OnDelay and OffDelay stay 0. Because value is a
        /// non-nullable double, this overload always sets Value, while limit may still be null.
        /// </summary>
        public AlarmNotification(long eventStateId,long eventInstanceId, int eventState, DateTime stateStart, DateTime lastData, DateTime lastVisit, double? limit, double value, int eventId, string incomingInstance)
        {
            EventStateId = eventStateId;
            EventInstanceId = eventInstanceId;
            IncomingInstance = incomingInstance;
            Limit = limit;
            State = eventState;
            Value = value;
            StateStart = stateStart;
            LastData = lastData;
            LastVisit = lastVisit;
            EventId = eventId;
        }

        /// <summary>
        /// Builds a configuration record: State and EventStateId stay 0, the DateTime fields stay
        /// DateTime.MinValue and Value stays null.
        /// </summary>
        public AlarmNotification(int eventId, long eventInstanceId, long contextPointId, string incomingInstance, double? limit, int onDelay, int offDelay)
        {
            EventId = eventId;
            EventInstanceId = eventInstanceId;
            ContextPointId = contextPointId;
            IncomingInstance = incomingInstance;
            Limit = limit;
            OnDelay = onDelay;
            OffDelay = offDelay;
        }
    }
}
