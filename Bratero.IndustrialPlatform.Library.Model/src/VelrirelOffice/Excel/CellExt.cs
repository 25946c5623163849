/*
 * Converts an arbitrary object into an OpenXML cell value plus its data type. Booleans become 0 or
 * 1, dates become OLE Automation day counts, classes and enums become strings, and other value
 * types become numbers. NaN or infinite floats become an error cell. All text is formatted with
 * the invariant culture, so the decimal separator does not depend on the machine.
 */
using System.Globalization;

using DocumentFormat.OpenXml.Spreadsheet;

namespace Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel;

public static class CellExt
{
    public static Tuple<CellValue, CellValues> ConvertContent(Object content)
    {
        // content must not be null, since calling GetType on null throws a NullReferenceException.
        var type = content.GetType();

        // Decide the type
        CellValues dataType;
        if (type == typeof(Boolean)) // Boolean
        {
            dataType = CellValues.Boolean;
            // Example: true becomes 1, written as "1".
            content = Convert.ToInt32(content); // Convert content to Int (0 or 1)
        }
        else if (type == typeof(DateTime)) // Date
        {
            dataType = CellValues.Number;
            // The cell then holds a double day count and shows a number unless its style formats
            // it as a date.
            content = ((DateTime)content).ToOADate(); // Convert the date value to OLE Automation Date value
        }
        else if (type.IsClass || type.IsEnum) // Class or Enum
        {
            dataType = CellValues.String;
        }
        else
        {
            if (type == typeof(Single))
            {
                var floatContent = Convert.ToSingle(content);
                if (Single.IsNaN(floatContent) || Single.IsInfinity(floatContent))
                {
                    dataType = CellValues.Error;
                    // Excel's #NUM! error text replaces values a cell cannot hold as a number.
                    content = "#NUM!";
                }
                else
                {
                    dataType = CellValues.Number;
                }
            }
            else if (type == typeof(Double))
            {
                var floatContent = Convert.ToDouble(content);
                if (Double.IsNaN(floatContent) || Double.IsInfinity(floatContent))
                {
                    dataType = CellValues.Error;
                    content = "#NUM!";
                }
                else
                {
                    dataType = CellValues.Number;
                }
            }
            else
            {
                // Any other value type, such as int, long or decimal, is tagged Number.
                dataType = CellValues.Number;
            }
        }

        // Example: 1.5 becomes "1.5" under the invariant culture, never "1,5".
        return System.Tuple.Create(new CellValue(Convert.ToString(content, CultureInfo.InvariantCulture)), dataType);
    }
}
