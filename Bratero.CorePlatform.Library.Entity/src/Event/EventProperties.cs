namespace Bratero.CorePlatform.Library.Entity.Event
{
    /// <summary>
    /// One name/value property carried with an event (IEvent.EventProperties).
    /// </summary>
    public class EventProperties
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
