/*
 * Holds shared styling values and validation texts for generated Excel workbooks, plus plain data
 * classes that describe a workbook's bytes and each cell's value and look. The colors are
 * ClosedXML XLColor values, and the other types only carry data.
 */
using ClosedXML.Excel;

namespace Bratero.CorePlatform.Library.Model.Common.Excel
{
    public class ExcelTemplateConstant
    {
        /// <summary>
        /// Expression-bodied, so XLColor.FromHtml runs on every read rather than once; each string
        /// is an RGB color in HTML hex notation.
        /// </summary>
        public static XLColor LIGHTGREEN => XLColor.FromHtml ("#E2EFDA");

        public static XLColor LIGHTBLUE => XLColor.FromHtml ("#BDD7EE");

        public static XLColor LIGHTGRAY => XLColor.FromHtml ("#D9D9D9");

        public static XLColor LIGHTRED => XLColor.FromHtml ("#FF7979");

        public const int NUMBEROFROWSTOADD = 2000;

        public const int DEFAULTFONTSIZE = 11;

        public const int HEADERFONTSIZE = 14;

        public const int NOTEFONTSIZE = 10;

        /// <summary>
        /// This is an Excel number format, not a .NET one: in Excel codes mmm is the abbreviated
        /// month name, mm after hh means minutes, and AM/PM switches to a 12-hour clock.
        /// </summary>
        public const string DATETIMEFORMAT = "yyyy-mmm-dd hh:mm AM/PM";

        public const string ERRORTITLE = "Error";

        /// <summary>
        /// The 12-character limit named in these messages is only text; no code in this file checks
        /// it.
        /// </summary>
        public const string NUMERICERRORMESSAGE = "A non-numerical entry has been made in a numerical cell or Character limit is exceeded 12. Please change the entry.";

        public const string NUMERICINPUTMESSAGE = "Numeric values only";

        public const string TEXTERRORMESSAGE = "Character limit is 12 characters";

        public const string TEXTINPUTMESSAGE = "Free text";

        public const string DATEERRORMESSAGE = "Each datetime value must be unique and not in the future.";

        public const string DATEINPUTMESSAGE = "Date";

        public const string NOTE = "** Note ** Use only \".\" decimal for decimal separation; This workbook does not support the comma \",\"";
    }

    //file content for excel
    public class ExcelTemplateContent
    {
        /// <summary>
        /// Raw bytes of the generated workbook; FileName is nullable, so it may be absent when only
        /// the content is set.
        /// </summary>
        public byte[] Content { get; set; }
        public string? FileName { get; set; }
    }

    public class CellData
    {
        /// <summary>
        /// DataType and Value are both strings, so a date or number arrives as text together with a
        /// type label.
        /// </summary>
        public string DataType { get; set; } //Text, Date,
        public string Value { get; set; }
        public CellStyle CellStyle { get; set; }
    }

    public class BorderStyle
    {
        /// <summary>
        /// Each side is a nullable enum, so null means no style was given for that side, which is
        /// different from any explicit XLBorderStyleValues member.
        /// </summary>
        public XLBorderStyleValues? Top { get; set; }
        public XLBorderStyleValues? Bottom { get; set; }
        public XLBorderStyleValues? Left { get; set; }
        public XLBorderStyleValues? Right { get; set; }
        public XLBorderStyleValues? Outside { get; set; }
    }

    public class CellStyle
    {
        /// <summary>
        /// The nullable font and alignment fields, and the XLColor references, can all be null, so
        /// a style can give just some of its settings.
        /// </summary>
        public string? FontName { get; set; }
        public int? FontSize { get; set; }
        public XLColor FontColor { get; set; }
        public XLColor BackgroundColor { get; set; }
        public bool? FontBold { get; set; }
        public XLAlignmentHorizontalValues? HorizontalAlignment { get; set; }
    }
}
