/*
 * One pivot table row: a context point id and one result string for each measurement.
 */
namespace Bratero.IndustrialPlatform.Library.Model.Measurements.PivotTable;

public class PivotTableMeasurementRow
{
	public long ContextPointId { get; set; }
	public string[]      MeasurementResults { get; set; }

	public PivotTableMeasurementRow() {}

	/// <summary>
	/// Allocates measurementCount null strings; zero gives an empty array and a negative count
	/// throws OverflowException.
	/// </summary>
	public PivotTableMeasurementRow(long contextPointId, int measurementCount) 
	{
		ContextPointId     = contextPointId;
		MeasurementResults = new string[measurementCount];
	}

}
