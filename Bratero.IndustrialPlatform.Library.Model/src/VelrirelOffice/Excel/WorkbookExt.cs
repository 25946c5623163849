/*
 * Locates worksheets by name and builds A1-style cell references from 1-based row and column
 * numbers.
 */
using System.Globalization;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel;

public static class WorkbookExt
{
    public static Worksheet GetWorksheet(this Workbook workbook, String sheetName)
    {
        var sheet = workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name.Value.Equals(sheetName, StringComparison.OrdinalIgnoreCase));
        // Stays null when no sheet matches the name, case-insensitively.
        Worksheet result = null;
        if (sheet != null)
        {
            result = ((WorksheetPart)workbook.WorkbookPart.GetPartById(sheet.Id)).Worksheet;
        }

        return result;
    }

    public static String GetCellName(UInt32 row, UInt32 col)
    {
        return GetCellName(row, GetColumnName(col));
    }

    public static String GetCellName(UInt32 row, String col)
    {
        return String.Format(CultureInfo.InvariantCulture, "{0}{1}", col, row);
    }

    public static String GetColumnName(UInt32 col)
    {
        // A column of 0 never enters the loop and yields an empty name.
        String name = String.Empty;
        while (col > 0)
        {
            // Bijective base 26, where 1 maps to A and 26 to Z. Example: col 28 gives mod 1,
            // letter B, and col becomes 27/26 = 1; that gives mod 0, letter A, for the result AB.
            UInt32 mod = (col - 1) % (26);
            name = Convert.ToChar(65 + mod) + name;
            col = (col - mod) / 26;
        }

        return name;
    }
}
