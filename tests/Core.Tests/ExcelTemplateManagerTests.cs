/*
 * Builds a workbook through ExcelTemplateManager, saves it to a MemoryStream and reopens it with
 * ClosedXML, so every assertion checks what was written to the file rather than the manager's
 * in-memory state.
 */
using System.IO;
using System.Linq;
using Bratero.CorePlatform.Library.Model.Common.Excel;
using ClosedXML.Excel;
using Xunit;

namespace Core.Tests
{
    public class ExcelTemplateManagerTests
    {
        [Fact]
        public void WritesWorkbookThatReopensWithValuesStylesAndProtection()
        {
            using var manager = new ExcelTemplateManager();
            manager.AddWorksheet("Readings");
            manager.UpdateCellData(1, 1, "Site report", fontBold: true, fontSize: 14, backgroundColor: ExcelTemplateConstant.LIGHTBLUE);
            // Rows and columns are 1-based: row 1, columns 1 to 3 is A1:C1, hence the last merged
            // cell C1.
            manager.MergeCells(1, 1, 1, 3);
            manager.UpdateCellData(2, 1, "Conductivity");
            manager.UpdateCellData(2, 2, "2024-03-05 14:30", XLDataType.DateTime);
            manager.SetConditionalFormat(3, 2, 10, 2, "5", "9");
            // B3:B10 stays unlocked in the protected sheet, so B5 is editable while A5, outside
            // the range, stays locked.
            manager.ProtectSheet("pw", "B3", "B10");
            manager.AddNewSheet("Notes");
            // After AddNewSheet, UpdateCellData writes to the new Notes sheet, as the last
            // assertion shows.
            manager.UpdateCellData(1, 1, ExcelTemplateConstant.NOTE);

            using MemoryStream stream = manager.SaveAs();
            // Rewind so ClosedXML reads from the start of the stream.
            stream.Position = 0;
            using var reopened = new XLWorkbook(stream);

            var sheet = reopened.Worksheet("Readings");
            Assert.Equal("Site report", sheet.Cell(1, 1).GetString());
            Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
            Assert.Equal(14, sheet.Cell(1, 1).Style.Font.FontSize);
            Assert.True(sheet.Cell(1, 1).IsMerged());
            Assert.Equal("C1", sheet.MergedRanges.First().LastCell().Address.ToString());
            Assert.Equal("Conductivity", sheet.Cell(2, 1).GetString());
            Assert.Equal("yyyy-mmm-dd hh:mm AM/PM", sheet.Cell(2, 2).Style.DateFormat.Format);
            Assert.True(sheet.IsProtected);
            Assert.False(sheet.Cell("B5").Style.Protection.Locked);
            Assert.True(sheet.Cell("A5").Style.Protection.Locked);
            Assert.Single(sheet.ConditionalFormats);
            Assert.Equal(ExcelTemplateConstant.NOTE, reopened.Worksheet("Notes").Cell(1, 1).GetString());
        }
    }
}
