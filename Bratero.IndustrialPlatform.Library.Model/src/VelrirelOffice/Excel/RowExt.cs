/*
 * Reads cells of an OpenXML row by column number: the number is turned into a reference such as B3
 * via WorkbookExt, which is looked up in a dictionary keyed by cell reference.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel;

public static class RowExt
{
    public static Dictionary<String, Cell> GetCells(this Row row)
    {
        // Needs every cell to carry a unique CellReference, or this throws.
        return row.Elements<Cell>().ToDictionary(g => g.CellReference.Value, g => g);
    }

    public static Cell GetCell(this Row row, UInt32 col)
    {
        // The dictionary is rebuilt on each call, so loops over many columns should call GetCells
        // once and use the two-argument overload.
        return GetCell(row.GetCells(), WorkbookExt.GetCellName(row.RowIndex, col));
    }

    public static Cell GetCell(Dictionary<String, Cell> cells, String cellName)
    {
        cells.TryGetValue(cellName, out var cell);
        return cell;
    }

    public static void UpdateCell(this Row row, UInt32 col, CellValue cellValue, CellValues dataType, UInt32 styleIndex)
    {
        var cell = row.GetCell(col);
        // A missing cell is not created, so the update is silently skipped.
        if (cell != null)
        {
            cell.CellValue = cellValue;
            cell.DataType = dataType;
            cell.StyleIndex = styleIndex;
        }
    }
}
