namespace Bratero.CybeDor.Azure.Core.Library.Base.Contextualization.Iot
{
	/// <summary>
	/// The gateway input that a sensor or tag is wired to. Values come from the database as ints
	/// (SensorEntity casts them), so they follow the gateway's input numbering used by
	/// CgwAppInputType: 0 is the board itself, 1 to 3 are the inputs.
	/// </summary>
	public enum InputType
	{
		BoardLevel = 0,
		Input1 = 1,
		Input2 = 2,
		Input3 = 3
	}
}
