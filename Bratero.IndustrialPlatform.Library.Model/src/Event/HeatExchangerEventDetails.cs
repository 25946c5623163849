using Bratero.CorePlatform.Library.Base.Event;
using Bratero.CorePlatform.Library.Base.Status;
using Bratero.CorePlatform.Library.Entity.Event;


namespace Bratero.IndustrialPlatform.Library.Model.Event
{
    /// <summary>
    /// Event and status names are normalised through enum parsing in the full constructor only;
    /// setters accept any string.
    /// </summary>
    public class HeatExchangerEventDetails
    {
        public string Id { get; set; } //Unique identifier for the heat exchanger event
        public long CoolingTowerID { get; set; } //Identifier for the cooling tower associated with the event
        public long HeatExchangerID { get; set; } //Identifier for the heat exchanger associated with the event
        public long EventInstanceId { get; set; } //Identifier for the event instance
        public string EventType { get; set; } //Type of the event expected to match or map EventTypes
        public List<EventProperties> EventProperties { get; set; } //List of event properties
        public string Status { get; set; } //Status of the event expected to match or map StatusTypes
        public DateTime EventDate { get; set; } //Date when the event occurred

        public HeatExchangerEventDetails() { }

        /// <summary>
        /// Parsing throws if eventType or status is null or does not name a member of its enum.
        /// </summary>
        public HeatExchangerEventDetails(string id, long coolingTowerId, long heatExchangerId, long eventInstanceId, string eventType, List<EventProperties> eventProperties, string status, DateTime eventDate)
        {
            Id = id;
            CoolingTowerID = coolingTowerId;
            HeatExchangerID = heatExchangerId;
            EventInstanceId = eventInstanceId;
            // Enum.Parse is case sensitive here, so the stored text is the enum member name as
            // parsed, and numeric strings are accepted as values.
            EventType = Convert.ToString(Enum.Parse(typeof(EventTypes), eventType));
            EventProperties = eventProperties;
            // Status is normalised the same way against StatusTypes.
            Status = Convert.ToString(Enum.Parse(typeof(StatusTypes), status));
            EventDate = eventDate;
        }
    }
}
