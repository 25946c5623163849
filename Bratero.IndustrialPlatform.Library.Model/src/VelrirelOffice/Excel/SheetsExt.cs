/*
 * Checks whether a workbook's sheet list contains a sheet with the given name, ignoring case.
 */
using DocumentFormat.OpenXml.Spreadsheet;

namespace Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel;

public static class SheetsExt
{
    public static Boolean ContainsSheet(this Sheets sheets, String sheet)
    {
        return sheets.Elements<Sheet>().Any(s => s.Name.Value.Equals(sheet, StringComparison.OrdinalIgnoreCase));
    }
}
