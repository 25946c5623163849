/*
 * Pairs a controller id and a parameter id with a generic and a specific name for that parameter.
 */
namespace Bratero.CybeDor.Azure.Core.Library.Entity.Telemetry
{
	public class ControllerParameterInfoEntity
	{
		public int ControllerId { get; set; }
		public int ParameterId { get; set; }
		public string GenericParameterName { get; set; }
		public string SpecificParameterName { get; set; }

		public ControllerParameterInfoEntity()
		{
		}
		/// <summary>
		/// parameterId arrives as a short and is widened to the int property, so every value fits.
		/// </summary>
		public ControllerParameterInfoEntity(int controllerId, short parameterId, string genericParameterName, string specificParameterName)
		{
			this.ControllerId = controllerId;
			this.ParameterId = parameterId;
			this.GenericParameterName = genericParameterName;
			this.SpecificParameterName = specificParameterName;
		}
	}
}
