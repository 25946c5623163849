namespace Bratero.CorePlatform.Library.Base.Event
{
	/// <summary>
	/// Limit events that an event notification evaluates (its EventId). Alerts and alarms below or
	/// above the limit carry the ids of the matching EventTypes: LowAlert, LowFailSafe, HighAlert
	/// and HighFailsafe.
	/// </summary>
	public enum EventCode
	{
		AlarmBelow = 7,
		AlertBelow = 8,
		AlarmAbove = 9,
		AlertAbove = 10
	}
}
