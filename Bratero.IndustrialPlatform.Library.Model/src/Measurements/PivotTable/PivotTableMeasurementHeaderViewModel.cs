/*
 * Pairs a pivot table header with its rows. The constructor stores both references as given,
 * without copying them.
 */
using System.Collections.Generic;

namespace Bratero.IndustrialPlatform.Library.Model.Measurements.PivotTable;

public class PivotTableMeasurementHeaderViewModel
{
	public PivotTableMeasurementHeader Header { get; set; }

	public List<PivotTableMeasurementRow> Rows { get; set; }

	public PivotTableMeasurementHeaderViewModel() {}

	public PivotTableMeasurementHeaderViewModel(PivotTableMeasurementHeader header, List<PivotTableMeasurementRow> rows)
	{
		Header = header;
		Rows   = rows;
	}
}
