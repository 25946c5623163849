/*
 * Holds one value of a measurement instance at a given date.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.MeasurementInstances
{
	public class MeasurementInstanceAndValueMap
	{
		public DateTime MeasureDate { get; set; }
		public long MeasurementInstanceId { get; set; }
		public double Value { get; set; }
	}
}
