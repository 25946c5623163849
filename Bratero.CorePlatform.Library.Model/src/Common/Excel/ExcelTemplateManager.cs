using System.Data;
using System.Reflection;
using ClosedXML.Excel;

namespace Bratero.CorePlatform.Library.Model.Common.Excel
{
    /// <summary>
    /// Represents a manager for Excel templates, providing methods to add, update, and save Excel files.
    /// </summary>
    public class ExcelTemplateManager : IDisposable
    {
        /// <summary>
        /// Created once per manager and shared by every sheet added later; SaveAs and ProtectSheet
        /// act on this same workbook.
        /// </summary>
        private readonly XLWorkbook workbook;
        /// <summary>
        /// Holds the sheet every cell, range and layout call writes to; it stays null until
        /// AddWorksheet runs, so those calls must follow it.
        /// </summary>
        private IXLWorksheet? worksheet;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExcelTemplateManager"/> class.
        /// </summary>
        public ExcelTemplateManager()
        {
            this.workbook = new XLWorkbook();
        }

        /// <summary>
        /// Adds a new worksheet to the workbook.
        /// </summary>
        /// <param name="sheetName">The name of the new worksheet.</param>
        public void AddWorksheet(string sheetName)
        {
            // Each call replaces the current sheet, so later calls write only to the newest sheet.
            // A duplicate sheet name is rejected by the workbook.
            this.worksheet = this.workbook.Worksheets.Add(sheetName);
            // Centering is set on the whole sheet so cells that get no explicit alignment still
            // inherit it.
            this.worksheet.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            this.worksheet.Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
        }

        /// <summary>
        /// Adds a new sheet to the worksheet.
        /// </summary>
        /// <param name="sheetName">The name of the sheet.</param>
        public void AddNewSheet(string sheetName)
        {
            // Goes through the current sheet to reach the workbook, so AddWorksheet must have run
            // first. Unlike AddWorksheet, it applies no sheet-wide centering.
            this.worksheet = this.worksheet.Workbook.Worksheets.Add(sheetName);
        }

        /// <summary>
        /// Updates the cell data at the specified row and column.
        /// </summary>
        /// <param name="row">The row index of the cell.</param>
        /// <param name="column">The column index of the cell.</param>
        /// <param name="data">The data to be updated in the cell.</param>
        public void UpdateCellData(
            int row,
            int column,
            string data)
        {
            var cell = this.worksheet.Cell(row, column);
            cell.Value = data;
            // Passing null for the color falls back to black in ApplyFontStyle, and the default
            // data type adds no date format.
            this.ApplyStyleSheet(cell, false, null, 11);
        }

        /// <summary>
        /// Updates the cell data in the specified row and column with the provided data.
        /// </summary>
        /// <param name="row">The row index of the cell.</param>
        /// <param name="column">The column index of the cell.</param>
        /// <param name="data">The data to be updated in the cell.</param>
        /// <param name="dataType">The data type of the cell.</param>
        /// <param name="horizontalAlignment">The horizontal alignment of the cell.</param>
        public void UpdateCellData(
            int row,
            int column,
            string data,
            XLDataType dataType = XLDataType.Text,
            XLAlignmentHorizontalValues horizontalAlignment = XLAlignmentHorizontalValues.Center)
        {
            var cell = this.worksheet.Cell(row, column);
            cell.Value = data;
            // Null bold and size become not bold and 11 points inside ApplyStyleSheet.
            this.ApplyStyleSheet(cell, null, null, null, dataType, horizontalAlignment);
        }

        /// <summary>
        /// Updates the cell data in the specified row and column with the provided data.
        /// </summary>
        /// <param name="row">The row index of the cell.</param>
        /// <param name="column">The column index of the cell.</param>
        /// <param name="data">The data to be updated in the cell.</param>
        /// <param name="fontBold">Indicates whether the font should be bold.</param>
        /// <param name="fontColor">The color of the font.</param>
        /// <param name="fontSize">The size of the font.</param>
        /// <param name="dataType">The data type of the cell.</param>
        /// <param name="horizontalAlignment">The horizontal alignment of the cell.</param>
        /// <param name="backgroundColor">The background color of the cell.</param>
        public void UpdateCellData(
            int row,
            int column,
            string data,
            bool fontBold = false,
            XLColor fontColor = null,
            double fontSize = 11,
            XLDataType dataType = XLDataType.Text,
            XLAlignmentHorizontalValues horizontalAlignment = XLAlignmentHorizontalValues.Center,
            XLColor backgroundColor = null)
        {
            var cell = this.worksheet.Cell(row, column);
            cell.Value = data;
            this.ApplyStyleSheet(cell, fontBold, fontColor, fontSize, dataType, horizontalAlignment, backgroundColor);
        }

        /// <summary>
        /// Updates the cell data in the worksheet.
        /// </summary>
        /// <param name="row">The row index of the cell.</param>
        /// <param name="column">The column index of the cell.</param>
        /// <param name="data">The data to be updated in the cell.</param>
        /// <param name="backgroundColor">The background color of the cell (optional).</param>
        /// <param name="fontBold">Indicates whether the font should be bold.</param>
        public void UpdateCellData(
            int row,
            int column,
            string data,
            XLColor backgroundColor = null,
            bool fontBold = false)
        {
            var cell = this.worksheet.Cell(row, column);
            cell.Value = data;
            // The second argument is ignored by this overload; only the fill is set, and a null
            // color clears the fill.
            this.ApplyStyleSheet(cell, cell, backgroundColor);
            // Bold is set after the fill so that this overload still controls the font weight.
            cell.Style.Font.SetBold(fontBold);
        }

        /// <summary>
        /// Applies style sheet to a range.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <param name="xLCell">The cell to be styled.</param>
        /// <param name="backgroundColor">The background color.</param>
        private void ApplyStyleSheet(
            IXLCell cell,
            IXLCell xLCell,
            XLColor? backgroundColor = null)
        {
            // NoColor removes any earlier fill instead of leaving it in place.
            cell.Style.Fill.BackgroundColor = backgroundColor ?? XLColor.NoColor;
        }

        /// <summary>
        /// Applies the style sheet to the specified cell.
        /// </summary>
        /// <param name="cell">The cell to apply the style sheet to.</param>
        /// <param name="fontBold">Indicates whether the font should be bold.</param>
        /// <param name="fontColor">The font color.</param>
        /// <param name="fontSize">The font size.</param>
        /// <param name="horizontalAlignment">The horizontal alignment.</param>
        /// <param name="dataType">The data type of the cell.</param>
        /// <param name="backgroundColor">The background color of the cell.</param>
        private void ApplyStyleSheet(
            IXLCell cell,
            bool? fontBold = false,
            XLColor? fontColor = null,
            double? fontSize = 11,
            XLDataType dataType = XLDataType.Text,
            XLAlignmentHorizontalValues horizontalAlignment = XLAlignmentHorizontalValues.Center,
            XLColor backgroundColor = null)
        {
            // Null bold and size become the defaults here, so callers may pass null for "leave at
            // the default".
            this.ApplyFontStyle(cell, fontBold ?? false, fontColor, fontSize ?? 11);
            this.ApplyAlignment(cell, horizontalAlignment);
            this.ApplyDataType(cell, dataType);
            // Every styled cell gets its fill reset, so a null color clears any background set
            // earlier on that cell.
            cell.Style.Fill.BackgroundColor = backgroundColor ?? XLColor.NoColor;
        }

        /// <summary>
        /// Applies the font style to the specified cell.
        /// </summary>
        /// <param name="cell">The cell to apply the font style to.</param>
        /// <param name="fontBold">Indicates whether the font should be bold.</param>
        /// <param name="fontColor">The font color.</param>
        /// <param name="fontSize">The font size.</param>
        private void ApplyFontStyle(
            IXLCell cell,
            bool fontBold = true,
            XLColor fontColor = null,
            double fontSize = 11)
        {
            cell.Style.Font.SetBold(fontBold);
            // A null color means black, so earlier font colors are overwritten.
            cell.Style.Font.FontColor = fontColor ?? XLColor.Black;
            cell.Style.Font.SetFontSize(fontSize);
        }

        /// <summary>
        /// Applies the alignment to the specified cell.
        /// </summary>
        /// <param name="cell">The cell to apply the alignment to.</param>
        /// <param name="horizontalAlignment">The horizontal alignment to apply.</param>
        private void ApplyAlignment(IXLCell cell, XLAlignmentHorizontalValues horizontalAlignment = XLAlignmentHorizontalValues.Center)
        {
            cell.Style.Alignment.Horizontal = horizontalAlignment;
        }

        /// <summary>
        /// Applies the cell data type.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <param name="dataType">The data type.</param>
        private void ApplyDataType(IXLCell cell, XLDataType dataType = XLDataType.Text)
        {
            // Only DateTime changes the format; Number and Text leave the cell's number format as
            // it is.
            if (dataType == XLDataType.DateTime)
            {
                // Excel format codes: "mmm" gives the short month name and "AM/PM" switches to a
                // 12-hour clock, e.g. 2024-Mar-05 02:30 PM.
                cell.Style.DateFormat.Format = "yyyy-mmm-dd hh:mm AM/PM";
            }
        }

        /// <summary>
        /// Hides the cell data.
        /// </summary>
        /// <param name="startRow"> The start row to hide.</param>
        /// <param name="endRow">The end row to hide.</param>
        public void HideCellData(int startRow, int endRow)
        {
            this.worksheet.Rows(startRow, endRow).Hide();
        }

        /// <summary>
        /// Sets the data validation rules for a specified range in the worksheet.
        /// </summary>
        /// <param name="startRow">The starting row index of the range.</param>
        /// <param name="startColumn">The starting column index of the range.</param>
        /// <param name="endRow">The ending row index of the range.</param>
        /// <param name="endColumn">The ending column index of the range.</param>
        /// <param name="xLDataType">The data type of the cells in the range.</param>
        /// <exception cref="ArgumentException">Thrown when the start row/column is greater than the end row/column.</exception>
        public void SetDataValidationRules(int startRow, int startColumn, int endRow, int endColumn, XLDataType xLDataType)
        {
            // Checks both axes before the range is built, so a reversed range throws instead of
            // being normalized.
            if (startRow > endRow || startColumn > endColumn)
            {
                throw new ArgumentException("Start row/column must be less than or equal to end row/column");
            }

            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            var dataValidation = range.SetDataValidation();

            switch (xLDataType)
            {
                case XLDataType.Number:
                    range.SetDataType(XLDataType.Number);
                    // The bounds are not symmetric: the lower one has 11 digits and the upper one
                    // has 12.
                    dataValidation.Decimal.Between(-99999999999, 999999999999);
                    dataValidation.ShowErrorMessage = true;
                    dataValidation.ErrorTitle = "Error";
                    dataValidation.ErrorMessage = "A non-numerical entry has been made in a numerical cell or Character limit is exceeded 12. Please change the entry.";
                    dataValidation.InputMessage = "Numeric values only";
                    break;
                case XLDataType.Text:
                    // The limit counts characters, so a 13-character entry is rejected.
                    dataValidation.TextLength.EqualOrLessThan(12);
                    dataValidation.ShowErrorMessage = true;
                    dataValidation.ErrorTitle = "Error";
                    dataValidation.ErrorMessage = "Character limit is 12 characters";
                    dataValidation.InputMessage = "Free text";
                    break;
                case XLDataType.DateTime:
                    range.Style.DateFormat.Format = "yyyy-mmm-dd hh:mm AM/PM";
                    // Duplicate timestamps in the range are also shaded, which shows them even
                    // where validation was bypassed, for example by pasting.
                    range.AddConditionalFormat().WhenIsDuplicate().Fill.BackgroundColor = ExcelTemplateConstant.LIGHTRED;
                    dataValidation.ShowErrorMessage = true;
                    dataValidation.ErrorStyle = XLErrorStyle.Stop;
                    dataValidation.ErrorTitle = "Error";
                    dataValidation.ErrorMessage = "Each datetime value must be unique and not in the future.";
                    dataValidation.InputMessage = "Date";
                    // The custom formula set below replaces this list setting as the
                    // allowed-values rule.
                    dataValidation.AllowedValues = XLAllowedValues.List;
                    // The formula checks the range's start column, and Excel shifts it for each
                    // further column. Rows are
                    // anchored with $ in the COUNTIF range and left relative for the cell, so each
                    // row checks itself against the whole block. For a block in column A of rows 5 to 20, A7
                    // passes only if it appears once in A5:A20 and is not later than NOW().
                    var startColumnName = GetExcelColumnName(startColumn);
                    dataValidation.Custom($"AND(COUNTIF({startColumnName}${startRow}:{startColumnName}${endRow}, {startColumnName}{startRow})=1, {startColumnName}{startRow} <= NOW())");
                    break;
            }
        }

        /// <summary>
        /// Applies a rich text formatting to the specified cell in the worksheet.
        /// </summary>
        /// <param name="rowAddress">The row address of the cell.</param>
        /// <param name="ColumnAddress">The column address of the cell.</param>
        public void RichText(int rowAddress, int ColumnAddress)
        {
            var cell = this.worksheet.Cell(rowAddress, ColumnAddress);
            // AddText appends to the text already there, so calling this twice on one cell repeats
            // the heading.
            IXLRichText richText = cell.RichText;
            richText.AddText("Date & Time")
                .SetFontSize(11)
                .SetBold();
            // The format hint goes on a second line in a smaller font under the heading.
            richText.AddNewLine()
                .AddText(" (YYYY-MM-DD HH:MM AM/PM)")
                .SetFontSize(6)
                .SetBold();
        }

        /// <summary>
        /// Applies alignment to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="horizontalAlignment">The horizontal alignment value to apply to the range.</param>
        public void ApplyAlignment(int startRow, int startColumn, int endRow, int endColumn, XLAlignmentHorizontalValues horizontalAlignment = XLAlignmentHorizontalValues.Center)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Alignment.Horizontal = horizontalAlignment;
        }

        /// <summary>
        /// Applies wrap text to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="applyWrapText">Indicates whether to apply wrap text.</param>
        public void ApplyWrapText(int startRow, int startColumn, int endRow, int endColumn, bool applyWrapText = true)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Alignment.WrapText = applyWrapText;
        }

        /// <summary>
        /// Applies bold formatting to a specified range in the worksheet.
        /// </summary>
        /// <param name="startRow">The starting row of the range.</param>
        /// <param name="startColumn">The starting column of the range.</param>
        /// <param name="endRow">The ending row of the range.</param>
        /// <param name="endColumn">The ending column of the range.</param>
        /// <param name="applyBoldText">If true applied text to bold</param>
        public void ApplyBold(int startRow, int startColumn, int endRow, int endColumn, bool applyBoldText = true)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Font.Bold = applyBoldText;
        }

        /// <summary>
        /// Applies background color to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="backgroundColor">The background color value to set.</param>
        public void ApplyBackgroundColor(int startRow, int startColumn, int endRow, int endColumn, XLColor backgroundColor)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Fill.BackgroundColor = backgroundColor;
        }

        /// <summary>
        /// Merges cells in the specified range.
        /// </summary>
        /// <param name="startRow">The starting row index of the range.</param>
        /// <param name="startColumn">The starting column index of the range.</param>
        /// <param name="endRow">The ending row index of the range.</param>
        /// <param name="endColumn">The ending column index of the range.</param>
        public void MergeCells(int startRow, int startColumn, int endRow, int endColumn)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Merge();
        }

        /// <summary>
        /// Applies border styles to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="borderStyle">The border styles for the range.</param>
        public void ApplyBorderStyles(int startRow, int startColumn, int endRow, int endColumn, BorderStyle borderStyle)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);

            // With a null style the range is left untouched. With a non-null style, any side left
            // null is cleared to None.
            if (borderStyle != null)
            {
                range.Style.Border.TopBorder = borderStyle.Top ?? XLBorderStyleValues.None;
                range.Style.Border.BottomBorder = borderStyle.Bottom ?? XLBorderStyleValues.None;
                range.Style.Border.LeftBorder = borderStyle.Left ?? XLBorderStyleValues.None;
                range.Style.Border.RightBorder = borderStyle.Right ?? XLBorderStyleValues.None;
                // Outside is applied last, so it overrides the top, bottom, left and right values
                // on the range's outer edge.
                range.Style.Border.OutsideBorder = borderStyle.Outside ?? XLBorderStyleValues.None;
            }
        }

        /// <summary>
        /// Applies Right border styles to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="rightBorderStyle">The border styles for the range.</param>
        public void ApplyRightBorderStyle(int startRow, int startColumn, int endRow, int endColumn, XLBorderStyleValues rightBorderStyle)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Border.RightBorder = rightBorderStyle;
        }


        /// <summary>
        /// Applies top and bottom border styles to a range.
        /// </summary>
        /// <param name="startRow">The start row of the range.</param>
        /// <param name="startColumn">The start column of the range.</param>
        /// <param name="endRow">The end row of the range.</param>
        /// <param name="endColumn">The end column of the range.</param>
        /// <param name="topBorderStyle">The top border styles for the range.</param>
        /// <param name="bottomBorderStyle">The bottom border styles for the range.</param>
        public void ApplyTopAndBottomBorderStyles(
            int startRow,
            int startColumn,
            int endRow,
            int endColumn,
            XLBorderStyleValues topBorderStyle = XLBorderStyleValues.Thin,
            XLBorderStyleValues bottomBorderStyle = XLBorderStyleValues.Thin)
        {
            var range = this.worksheet.Range(startRow, startColumn, endRow, endColumn);
            range.Style.Border.TopBorder = topBorderStyle;
            range.Style.Border.BottomBorder = bottomBorderStyle;
        }


        /// <summary>
        /// Adds data to the worksheet.
        /// </summary>
        /// <param name="data">The list of cell data to be added.</param>
        public void AddData(List<CellData> data)
        {
            // Get the properties of the CellData class
            var properties = typeof(CellData).GetProperties();

            // Write headers
            for (int i = 0; i < properties.Length; i++)
            {
                // Row 1 always holds the headers, named after the CellData properties in
                // reflection order.
                this.worksheet.Cell(1, i + 1).Value = properties[i].Name;
            }

            // Write data
            for (int i = 0; i < data.Count; i++)
            {
                for (int j = 0; j < properties.Length; j++)
                {
                    // Data starts at row 2 below the headers. An empty list writes the headers
                    // only.
                    this.worksheet.Cell(i + 2, j + 1).Value = properties[j].GetValue(data[i]);
                }
            }
        }

        /// <summary>
        /// Protects the worksheet and workbook with the specified password and unlocks a range of cells.
        /// </summary>
        /// <param name="password">The password to protect the worksheet and workbook.</param>
        /// <param name="unlockStartCell">The starting cell reference of the range to unlock.</param>
        /// <param name="unlockEndCell">The ending cell reference of the range to unlock.</param>
        public void ProtectSheet(string password, string unlockStartCell, string unlockEndCell)
        {
            // Protect the worksheet and workbook with the password
            this.workbook.Protect(password, XLProtectionAlgorithm.Algorithm.SHA512, XLWorkbookProtectionElements.Windows);
            // Workbook protection locks the window layout only. Sheet protection locks every cell
            // that is still marked Locked.
            this.worksheet.Protect(password, XLProtectionAlgorithm.Algorithm.SHA512);

            // Unlock a range of cells (e.g., A1:C3) for editing
            var unlockRange = this.worksheet.Range(unlockStartCell, unlockEndCell);
            // Only this range stays editable once the sheet is protected.
            unlockRange.Style.Protection.Locked = false;
        }

        /// <summary>
        /// Updates the cell data in the specified row and column with the provided data list.
        /// </summary>
        /// <param name="rowIndex">The row index of the cell to update.</param>
        /// <param name="columnIndex">The column index of the cell to update.</param>
        /// <param name="cellDatas">The list of cell data to update.</param>
        /// <param name="fontBold">Indicates whether the font should be bold.</param>
        public void UpdateCellData(int rowIndex, int columnIndex, List<CellData> cellDatas, bool fontBold)
        {
            foreach (var item in cellDatas)
            {
                // Fills consecutive columns of one row, one item per column. Because the column
                // index is a local copy, the caller's value does not change.
                this.worksheet.Cell(rowIndex, columnIndex).Value = item.Value;
                this.worksheet.Cell(rowIndex, columnIndex).Style.Font.SetBold(fontBold);
                columnIndex++;
            }
        }

        /// <summary>
        /// Updates the column width in the worksheet.
        /// </summary>
        /// <param name="columnIndex">The index of the column to update.</param>
        /// <param name="width">The new width of the column.</param>
        public void UpdateColumnWidth(int columnIndex, double width)
        {
            this.worksheet.Column(columnIndex).Width = width;
        }

        /// <summary>
        /// Sets the default width for every column of the current sheet; widths already set on
        /// single columns keep their own value.
        /// </summary>
        public void UpdateColumnWidth(double width)
        {
            this.worksheet.ColumnWidth = width;
        }

        /// <summary>
        /// Updates the width of columns in the specified range of the worksheet.
        /// </summary>
        /// <param name="firstColumnIndex">The index of the first column to update.</param>
        /// <param name="lastColumnIndex">The index of the last column to update.</param>
        /// <param name="width">The new width for the columns.</param>
        public void UpdateColumnWidth(int firstColumnIndex, int lastColumnIndex, double width)
        {
            this.worksheet.Columns(firstColumnIndex, lastColumnIndex).Width = width;
        }

        /// <summary>
        /// Updates the height of a range of rows in the worksheet.
        /// </summary>
        /// <param name="firstRowIndex">The index of the first row to update.</param>
        /// <param name="lastRowIndex">The index of the last row to update.</param>
        /// <param name="height">The new height to set for the rows.</param>
        public void UpdateRowHeight(int firstRowIndex, int lastRowIndex, double height)
        {
            this.worksheet.Rows(firstRowIndex, lastRowIndex).Height = height;
        }

        /// <summary>
        /// Adjusts the width of columns to fit the contents within a specified range of columns and rows.
        /// </summary>
        /// <param name="firstColumn">The index of the first column to adjust.</param>
        /// <param name="lastColumn">The index of the last column to adjust.</param>
        /// <param name="startRow">The index of the first row to consider for adjusting the column width.</param>
        /// <param name="endRow">The index of the last row to consider for adjusting the column width.</param>
        public void AdjustToContents(int firstColumn, int lastColumn, int startRow, int endRow)
        {
            // Only rows from startRow to endRow are measured, so long titles outside those rows do
            // not widen the columns.
            this.worksheet.Columns(firstColumn, lastColumn).AdjustToContents(startRow, endRow);
        }

        /// <summary>
        /// Freezes the specified rows and columns in the worksheet.
        /// </summary>
        /// <param name="rowIndex">The row index to freeze.</param>
        /// <param name="columnIndex">The column index to freeze.</param>
        public void Freeze(int rowIndex, int columnIndex)
        {
            this.worksheet.SheetView.Freeze(rowIndex, columnIndex);
        }

        /// <summary>
        /// Merges cells in a row to fit the length of the specified string.
        /// </summary>
        /// <param name="fontSize">The font size used in the cells.</param>
        /// <param name="inputString">The input string to fit.</param>
        /// <param name="startRow">The starting row index.</param>
        /// <param name="startColumn">The starting column index.</param>
        public void MergeCellsToFitString(int fontSize, string inputString, int startRow, int startColumn)
        {
            // A null string throws here.
            var length = inputString.Length;
            int cellsRequired;
            int newFontSize = fontSize;
            switch (newFontSize)
            {
                // Characters per cell go down as the font gets bigger. For example, 30 characters
                // fill 3 cells at size 10, 4 cells at size 12 and 5 cells at size 14.
                case <= 10:
                    cellsRequired = (int)Math.Ceiling(length / 11.0);
                    break;
                case > 10 and < 14:
                    cellsRequired = (int)Math.Ceiling(length / 9.5);
                    break;
                default:
                    // Every font size is already covered by the cases above, so this branch always
                    // divides by 7.
                    cellsRequired = newFontSize >= 14 ? (int)Math.Ceiling(length / 7.0) : 1;
                    break;
            }

            // The end column is capped at 12. An empty string gives cellsRequired 0, so endColumn
            // is startColumn - 1 and the range is reversed.
            var endColumn = startColumn + cellsRequired - 1 < 13 ? startColumn + cellsRequired - 1 : 12;

            this.MergeCells(startRow, startColumn, startRow, endColumn);
        }

        /// <summary>
        /// Merges cells in a specific row to fit a given count of cells.
        /// </summary>
        /// <param name="startRow">The starting row index.</param>
        /// <param name="startColumn">The starting column index.</param>
        /// <param name="count">The count of cells to fit.</param>
        public void MergeCellsToFitCount(int startRow, int startColumn, int count)
        {
            // A count of 1 gives a single-cell range.
            var endColumn = startColumn + count - 1;
            this.MergeCells(startRow, startColumn, startRow, endColumn);
        }

        /// <summary>
        /// Saves the workbook as a memory stream.
        /// </summary>
        /// <returns>The memory stream containing the saved workbook.</returns>
        public MemoryStream SaveAs()
        {
            var memoryStream = new MemoryStream();
            // After SaveAs the stream position sits at the end; callers must rewind it before they
            // read. The caller owns and disposes the stream.
            this.workbook.SaveAs(memoryStream);
            return memoryStream;
        }

        /// <summary>
        /// Creates a drop-down menu in the specified cell range.
        /// </summary>
        /// <param name="rowIndex">The row index of the cell.</param>
        /// <param name="tableEndRange">The ending row of the table range.</param>
        /// <param name="cellData">The cell data containing the drop-down options.</param>
        public void CreateDropDown(int rowIndex, int tableEndRange, List<Dictionary<int, List<CellData>>> cellData)
        {
            // Every dictionary in the list is flattened, so each key is a 1-based column number.
            foreach (var cell in cellData.SelectMany(dict => dict))
            {
                var columnIndex = cell.Key;

                var cellDataList = cell.Value.ToList();

                // Commas inside a value would split a list entry, so each one becomes " &". For
                // example, "A,B" shows as "A & B".
                var tableList = string.Join(",", cellDataList.Select(s => s.Value.Replace(",", " &")).ToList());

                // "Select" is always the first entry. Excel caps the length of a literal list, so
                // long option lists may be rejected.
                var dropDownList = "\"" + string.Join(",", "Select", tableList) + "\"";

                var startCellRange = this.GetExcelCellRange(rowIndex, columnIndex);

                // The second argument is the end row, not a row count, so the range goes from
                // rowIndex down to tableEndRange in the same column.
                var cellRange = this.worksheet.Range(startCellRange, AddRowsToCellRange(startCellRange, tableEndRange));
                // The first call creates the validation; the calls after it set properties on that
                // same rule for the range.
                cellRange.SetDataValidation().List(dropDownList, true);
                cellRange.SetDataValidation().IgnoreBlanks = true;
                cellRange.SetDataValidation().InCellDropdown = true;
                cellRange.SetDataValidation().ShowErrorMessage = true;
                cellRange.SetDataValidation().ErrorTitle = "Invalid Input";
                cellRange.SetDataValidation().ErrorMessage = "Please select a value from the dropdown list.";
                cellRange.SetDataValidation().ErrorStyle = XLErrorStyle.Stop;
            }
        }

        /// <summary>
        /// Applies a table style to the worksheet.
        /// </summary>
        /// <param name="totalNumberOfColumns">The total number of columns in the table.</param>
        /// <param name="tableStartRange">The start range of the table.</param>
        /// <param name="tableEndRange">The end range of the table.</param>
        public void ApplyTable(int totalNumberOfColumns, string tableStartRange, int tableEndRange)
        {
            // Only one table is created per sheet, so later calls do nothing even if their range
            // is different.
            if (this.worksheet.Tables.FirstOrDefault() is null)
            {
                var fullRange = this.worksheet.Range(tableStartRange, this.GetExcelCellRange(tableEndRange, totalNumberOfColumns));
                fullRange.CreateTable().Theme = XLTableTheme.TableStyleLight16;
            }
        }

        /// <summary>
        /// Gets the Excel column name based on the column index.
        /// </summary>
        /// <param name="columnIndex">The index of the column.</param>
        /// <returns>The Excel column name.</returns>
        private static string GetExcelColumnName(int columnIndex)
        {
            var dividend = columnIndex;
            var columnName = string.Empty;
            while (dividend > 0)
            {
                // Uses base 26 with no zero digit. For example, 28: modulo 1 gives "B", dividend
                // 1; modulo 0 gives "A", so the result is "AB". Zero or a negative index gives an
                // empty string.
                var modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo) + columnName;
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }

        /// <summary>
        /// Gets the Excel cell range for the specified row and column index.
        /// </summary>
        /// <param name="rowIndex">The row index.</param>
        /// <param name="columnIndex">The column index.</param>
        /// <returns>The Excel cell range.</returns>
        public string GetExcelCellRange(int rowIndex, int columnIndex)
        {
            return $"{GetExcelColumnName(columnIndex)}{rowIndex}";
        }

        /// <summary>
        /// Adds rows to a cell range in Excel.
        /// </summary>
        /// <param name="startingCellRange">The starting cell range.</param>
        /// <param name="numberOfRowsToAdd">The number of rows to add.</param>
        /// <returns>The updated cell range.</returns>
        private static string AddRowsToCellRange(string startingCellRange, int numberOfRowsToAdd)
        {
            var letterLength = startingCellRange.Count(char.IsLetter);
            var letterPart = startingCellRange[..letterLength];
            // Parsing throws if the reference has no row digits. The parsed row itself is not
            // used.
            var numberPart = int.Parse(startingCellRange[letterLength..]);

            // Keeps the column letters and puts the given row in place of the old one. For
            // example, ("C5", 20) gives "C20".
            return $"{letterPart}{numberOfRowsToAdd}";
        }

        /// <summary>
        /// Sets conditional formatting for a cell range based on a lower limit and a higher limit.
        /// </summary>
        /// <param name="startRow">The starting row index of the cell range.</param>
        /// <param name="startColumn">The starting column index of the cell range.</param>
        /// <param name="endRow">The ending row index of the cell range.</param>
        /// <param name="endColumn">The ending column index of the cell range.</param>
        /// <param name="lowerLimit">The lower limit for the conditional formatting.</param>
        /// <param name="higherLimit">The higher limit for the conditional formatting.</param>
        /// <exception cref="ArgumentException">Thrown when the start row/column is greater than the end row/column.</exception>
        public void SetConditionalFormat(int startRow, int startColumn, int endRow, int endColumn, string lowerLimit, string higherLimit)
        {
            if (startRow > endRow || startColumn > endColumn)
            {
                throw new ArgumentException("Start row/column must be less than or equal to end row/column");
            }

            var cellRangeStart = this.GetExcelCellRange(startRow, startColumn);
            // The range uses only startColumn; endColumn is checked above but does not widen the
            // range.
            var cellRange = this.worksheet.Range(cellRangeStart, AddRowsToCellRange(cellRangeStart, endRow));

            // The formula uses the top-left cell as a relative reference, so Excel moves it along
            // for each cell in the range.
            var activeCell = this.GetExcelCellRange(startRow, startColumn);
            string formulaExpression = string.Empty;

            if (!string.IsNullOrEmpty(lowerLimit) && !string.IsNullOrEmpty(higherLimit))
            {
                // This is the only formula with a leading "="; the limits are put into the formula
                // text exactly as given. A blank cell is never shaded.
                formulaExpression = $"=AND(NOT(AND({activeCell} >= {lowerLimit}, {activeCell} <= {higherLimit})), NOT(ISBLANK({activeCell})))";
            }
            else if (!string.IsNullOrEmpty(lowerLimit) && string.IsNullOrEmpty(higherLimit))
            {
                formulaExpression = $"AND(NOT(ISBLANK({activeCell})), {activeCell} < {lowerLimit})";
            }
            else
            {
                // When both limits are empty, the formula ends with ">" and nothing after it.
                formulaExpression = $"AND(NOT(ISBLANK({activeCell})), {activeCell} > {higherLimit})";
            }

            cellRange.AddConditionalFormat().WhenIsTrue(formulaExpression)
                .Fill.SetBackgroundColor(XLColor.Salmon);
        }

        public void Dispose()
        {
            // The workbook is not disposed here.
            GC.SuppressFinalize(this);
        }
    }
}
