/*
 * Header of a pivot table: a label plus one id-and-name pair for each measurement.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements.PivotTable;

public class PivotTableMeasurementHeader
{
	public string Label { get; set; }
	public KeyValuePair<long, string>[] MeasurementHeaderNames { get; set; }

	public PivotTableMeasurementHeader() {}

	/// <summary>
	/// Sizes the array to measurementCount, with each slot starting as (0, null). Zero gives an
	/// empty array, and a negative count throws OverflowException.
	/// </summary>
	public PivotTableMeasurementHeader(string label, int measurementCount)
	{
		Label                     = label;
		MeasurementHeaderNames = new KeyValuePair<long, string>[measurementCount];
	}
}
