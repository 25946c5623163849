/*
 * Holds one condenser parameter record: a measurement id, a display name, a tag, a unit and a
 * measurement type enum. They are set property by property after the empty constructor or all at
 * once by the positional constructor.
 */
using System.ComponentModel.DataAnnotations;

namespace Bratero.CybeDor.Azure.Core.Library.Entity.Reference
{
	using Base.Reference;

	public class CondenserParameterEntity
	{
		public long MeasurementId { get; set; }
		[StringLength(512)]
		public string DisplayName { get; set; }
		[StringLength(256)]
		public string Tag { get; set; }
		[StringLength(200)]
		public string Unit { get; set; }
		public CondenserMeasurementType CondenserMeasurmentTypeId { get; set; }

		public CondenserParameterEntity()
		{
		}
		public CondenserParameterEntity(long measurementId,string displayName, string tag, string unit, int condenserMeasurmentTypeId)
		{
			this.MeasurementId = measurementId;
			this.DisplayName = displayName;
			this.Tag = tag;
			this.Unit = unit;
			// The int is cast to the enum without a range check, so a number with no named member
			// is stored unchanged.
			this.CondenserMeasurmentTypeId = (CondenserMeasurementType)condenserMeasurmentTypeId;
		}
	}
}
