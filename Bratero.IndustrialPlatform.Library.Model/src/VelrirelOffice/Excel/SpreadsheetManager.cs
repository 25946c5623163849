/*
 * Builds a new spreadsheet workbook on a caller-supplied stream with the Open XML SDK and lets
 * callers add empty, named worksheets to it. The constructor creates the package, a workbook with
 * one window view, file version details, an empty sheet list and a minimal stylesheet.
 * AddWorksheet then uses CreateWorksheet to add to that sheet list. Every method shares the single
 * SpreadsheetDocument field, so worksheets must be added before Close or Dispose releases it.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;

namespace Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel
{
    public class SpreadsheetManager : IDisposable
    {
        private SpreadsheetDocument mSpreadsheet;
        private bool mDisposed = false;

        public SpreadsheetManager(string application, string appVersion, System.IO.Stream stream)
        {
            // The package is created on the given stream rather than on a file path.
            mSpreadsheet = SpreadsheetDocument.Create(stream, SpreadsheetDocumentType.Workbook);
            mSpreadsheet.AddWorkbookPart();
            mSpreadsheet.WorkbookPart.Workbook = new Workbook();
            mSpreadsheet.WorkbookPart.Workbook.BookViews = new BookViews
            (
                new WorkbookView
                {
                    WindowHeight = 13350,
                    WindowWidth = 27795,
                    YWindow = 30,
                    XWindow = 480
                }
            );

            mSpreadsheet.WorkbookPart.Workbook.FileVersion = new FileVersion
            {
                ApplicationName = application,
                BuildVersion = appVersion
            };
            // An empty Sheets collection must exist here because CreateWorksheet calls
            // ContainsSheet and Append on it without a null check.
            mSpreadsheet.WorkbookPart.Workbook.Sheets = new Sheets();

            //Setting the styles for the document
            var stylesheet = mSpreadsheet.WorkbookPart.AddNewPart<WorkbookStylesPart>();
            // Cell format 0 points at font, fill and border 0, so cells with no explicit style
            // index resolve to these default entries.
            stylesheet.Stylesheet = new Stylesheet
            (
                new Fonts
                (
                    new Font              // index 0 - default font (required)
                    (                     // with best practice, include all these items
                        new FontSize { Val = 11 },
                        new Color { Theme = 1 },
                        new FontName { Val = "Calibri" }
                    )
                ),
                new Fills
                (
                    new Fill(new PatternFill { PatternType = PatternValues.None }),  // index 0 - default fill (required)
                    new Fill(new PatternFill { PatternType = PatternValues.Gray125 })// index 1 - default fill (required)
                ),
                new Borders
                (
                    new Border  // index 0 - default border
                    (           // with best practice, include all these items
                        new LeftBorder     { Style = BorderStyleValues.None },
                        new RightBorder    { Style = BorderStyleValues.None },
                        new TopBorder      { Style = BorderStyleValues.None },
                        new BottomBorder   { Style = BorderStyleValues.None },
                        new DiagonalBorder { Style = BorderStyleValues.None }
                    )
                ),
                new CellFormats
                (
                    new CellFormat // index 0 - required (style number 0) - for all cells
                    {
                        FontId = 0,
                        FillId = 0,
                        BorderId = 0,
                        NumberFormatId = 0
                    }
                )
            );
        }

        public void AddWorksheet(string name)
        {
            // CreateWorksheet returns null when the name is already taken, so a duplicate name
            // adds nothing and raises no error.
            var stylesheet = CreateWorksheet(name);
            if (stylesheet != null)
                stylesheet.Worksheet = new Worksheet(new SheetData());
        }

        private WorksheetPart CreateWorksheet(string name)
        {
            WorksheetPart worksheetPart = null;

            // ContainsSheet decides whether the name is present; only a new name gets a part and a
            // Sheet entry.
            if (!mSpreadsheet.WorkbookPart.Workbook.Sheets.ContainsSheet(name))
            {
                worksheetPart = mSpreadsheet.WorkbookPart.AddNewPart<WorksheetPart>();
                // The relationship id from GetIdOfPart ties the Sheet entry to its part. SheetId
                // is computed before this Append runs, so with two sheets already listed the new
                // one gets 3.
                mSpreadsheet.WorkbookPart.Workbook.Sheets.Append
                (
                    new Sheet
                    {
                        Id = mSpreadsheet.WorkbookPart.GetIdOfPart(worksheetPart),
                        Name = name,
                        SheetId = (UInt32)(mSpreadsheet.WorkbookPart.Workbook.Sheets.Count() + 1)
                    }
                );
            }
            // A null return tells the caller that the name was a duplicate.
            return worksheetPart;
        }

        public void Close()
        {
            // The document is disposed directly without going through Dispose(bool), so mDisposed
            // stays false.
            mSpreadsheet.Dispose();
        }

        ~SpreadsheetManager()
        {
            // From the finalizer only the flag is set, and mSpreadsheet is left alone because a
            // managed object may already have been finalized.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!this.mDisposed)
            {
                if (disposing && mSpreadsheet != null)
                {
                    mSpreadsheet.Dispose();
                    // Setting the field to null after disposal stops the same document from being
                    // disposed twice through this path.
                    mSpreadsheet = null;
                }

                this.mDisposed = true;
            }
        }
    }
}
