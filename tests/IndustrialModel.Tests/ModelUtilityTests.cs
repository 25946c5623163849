/*
 * Collects checks on small model helpers: KPI status colours, range tests, SQL id lists, enum
 * parsing, a JSON field mapping, spreadsheet writing and safety threshold conversion. Each test
 * stands alone. The spreadsheet test writes through SpreadsheetManager into a memory stream and
 * edits the workbook with Open XML. It then reopens the stream to read the result back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bratero.IndustrialPlatform.Library.Base.DeleteEngines;
using Bratero.IndustrialPlatform.Library.Model;
using Bratero.IndustrialPlatform.Library.Model.Calculations;
using Bratero.IndustrialPlatform.Library.Model.DeleteEngines;
using Bratero.IndustrialPlatform.Library.Model.Kpi;
using Bratero.IndustrialPlatform.Library.Model.MFA;
using Bratero.IndustrialPlatform.Library.Model.SynapseAnalytics;
using Bratero.IndustrialPlatform.Library.Model.VelrirelOffice.Excel;
using Bratero.IndustrialPlatform.Library.Model.WaterServices.AdminPages.Safety;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Xunit;

namespace IndustrialModel.Tests
{
    public class ModelUtilityTests
    {
        /// <summary>
        /// The seventh constructor argument is the ratio. Null or NaN give Gray, 0.69 is Red, 0.7
        /// already counts as Yellow, and 0.9 is Green.
        /// </summary>
        [Theory]
        [InlineData(null, StatusColor.Gray)]
        [InlineData(double.NaN, StatusColor.Gray)]
        [InlineData(0.69, StatusColor.Red)]
        [InlineData(0.7, StatusColor.Yellow)]
        [InlineData(0.9, StatusColor.Green)]
        public void KpiStatusColourFollowsTheRatio(double? ratio, StatusColor expected)
        {
            var kpi = new KpiValue(1, "pH", 2, 3, 4, 5, ratio, null, null, null, null);

            Assert.Equal(expected, kpi.Status);
        }

        /// <summary>
        /// Both ends are inclusive, so 10.0 fits under a high of 10 but 10.01 does not. A null end
        /// leaves that side open, but with both ends null no value is in range.
        /// </summary>
        [Theory]
        [InlineData(5.0, 10.0, 10.0, true)]
        [InlineData(5.0, 10.0, 10.01, false)]
        [InlineData(null, 10.0, -100.0, true)]
        [InlineData(5.0, null, 1000.0, true)]
        [InlineData(5.0, null, 4.9, false)]
        [InlineData(null, null, 0.0, false)]
        public void DistributionRangeIsClosedAndOpenEndedWhereUnset(double? low, double? high, double value, bool expected)
        {
            Assert.Equal(expected, new DistributionRange { LowRange = low, HighRange = high }.IsInRange(value));
        }

        [Fact]
        public void DeleteEngineIdListsBecomeSqlValueRows()
        {
            // Each id becomes a parenthesised row joined by commas, and an unset list gives an
            // empty string.
            var ids = new DeleteEngineIdListByType { AssetCpIds = new List<long> { 11, 12 }, FloorCpIds = new List<long> { 7 } };

            Assert.Equal("(11),(12)", ids.ConcatAssetCpIds);
            Assert.Equal("(7)", ids.ConcatFloorCpIds);
            Assert.Equal(string.Empty, ids.ConcatMappingLocationCpIds);
        }

        /// <summary>
        /// Parsing ignores case, and unknown or null text falls back to Gray.
        /// </summary>
        [Theory]
        [InlineData("Red", StatusColor.Red)]
        [InlineData("green", StatusColor.Green)]
        [InlineData("Purple", StatusColor.Gray)]
        [InlineData(null, StatusColor.Gray)]
        public void EnumConverterParsesIgnoringCaseOrGivesDefault(string text, StatusColor expected)
        {
            Assert.Equal(expected, EnumConverterUtility.ToEnum<StatusColor>(text));
        }

        [Fact]
        public void ServiceVisitWithoutSignOffDateReadsAsMinValue()
        {
            // The JSON field names map to ServiceVisitId and Endtime, and a null sign-off date
            // becomes DateTime.MinValue.
            var visit = JsonConvert.DeserializeObject<TcdRootObjectServiceVisit<object>>("{\"msdyn_workorderid\":\"WO-1\",\"fnb_signoffdate\":null}");

            Assert.Equal("WO-1", visit.ServiceVisitId);
            Assert.Equal(System.DateTime.MinValue, visit.Endtime);
        }

        [Fact]
        public void SpreadsheetManagerWritesAWorkbookThatReopens()
        {
            using var stream = new MemoryStream();
            // Adding "Readings" a second time keeps a single sheet, so the workbook ends with two
            // sheets numbered 1 and 2.
            var manager = new SpreadsheetManager("Tco", "1.0", stream);
            manager.AddWorksheet("Readings");
            manager.AddWorksheet("Summary");
            manager.AddWorksheet("Readings");
            manager.Close();

            // Writing left the stream at its end, so it must be rewound before the package can be
            // opened.
            stream.Position = 0;
            using (var document = SpreadsheetDocument.Open(stream, true))
            {
                var workbook = document.WorkbookPart.Workbook;
                Assert.Equal(new[] { "Readings", "Summary" }, workbook.Sheets.Elements<Sheet>().Select(s => s.Name.Value));
                Assert.Equal(new uint[] { 1, 2 }, workbook.Sheets.Elements<Sheet>().Select(s => s.SheetId.Value));
                // The written package is expected to pass Open XML validation with no errors.
                Assert.Empty(new OpenXmlValidator().Validate(document));
                var worksheet = workbook.GetWorksheet("Summary");
                var row = new Row(new Cell { CellReference = "B1" }) { RowIndex = 1 };
                worksheet.GetFirstChild<SheetData>().Append(row);
                // ConvertContent turns 12.5 into the value and data-type pair that UpdateCell
                // needs. Column 2 is B, so the existing B1 cell is filled rather than a second
                // cell added, which Single checks below.
                var content = CellExt.ConvertContent(12.5);
                row.UpdateCell(2, content.Item1, content.Item2, 0);
                worksheet.Save();
            }

            stream.Position = 0;
            // Reopening read-only confirms that the edit was saved into the stream.
            using (var reopened = SpreadsheetDocument.Open(stream, false))
            {
                var cell = reopened.WorkbookPart.Workbook.GetWorksheet("Summary").Descendants<Cell>().Single();
                Assert.Equal("B1", cell.CellReference.Value);
                Assert.Equal("12.5", cell.CellValue.Text);
            }
        }

        [Fact]
        public void SafetyThresholdsGoToTheRedAndGreenRowsAndBack()
        {
            // Thresholds are stored per KPI type; the lower-case "compliance" still lands in the
            // Compliance column.
            var stored = new WsOverviewSettings(null, new List<WsRygThreshold>
            {
                new WsRygThreshold { KpiType = "Performance", ThresholdRedAmber = "60", ThresholdAmberGreen = "80" },
                new WsRygThreshold { KpiType = "compliance", ThresholdRedAmber = "70", ThresholdAmberGreen = "90" }
            }, null);

            // Each status becomes a row with one column per KPI. Red holds the red-amber limits 60
            // and 70, Green holds the amber-green limits 80 and 90, and Amber stays empty.
            var rows = new FEDWsOverviewSettings(stored).RagThresholds;
            Assert.Equal(new[] { "Red 60 70", "Amber  ", "Green 80 90" }, rows.Select(r => $"{r.Status} {r.Performance} {r.Compliance}"));

            // Converting back rebuilds one threshold per KPI with a capitalised type name,
            // Performance first.
            var back = new WsOverviewSettings(new FEDWsOverviewSettings(stored)).RagThresholds;
            Assert.Equal(new[] { "Performance 60 80", "Compliance 70 90" }, back.Select(t => $"{t.KpiType} {t.ThresholdRedAmber} {t.ThresholdAmberGreen}"));
        }
    }
}
