/*
 * Checks the capture grid of the logging window end to end. A capture takes the chosen number of
 * samples at the chosen interval into numbered, timestamped rows, and the value column follows the
 * selected unit and range. Clear, Stop, Save, autosave and Exit each act on a running or finished
 * capture. Most tests wait for the completion or cancellation text that the window shows in a
 * message box, which the driver records.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace DWL8500PCSYNC.Tests
{
    public class CaptureTests
    {
        /// <summary>
        /// The message shown once all requested samples are listed; tests wait for it before
        /// reading the rows.
        /// </summary>
        const string Done = "Data listed complete successfully.";

        [Fact]
        public void CaptureAddsRowsNumberedAndTimedFromTheSchedule()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // Three samples 200 ms apart: the first and third timestamps differ by two
                // intervals, 0.4 s, with 10 ms allowed either way because times carry only
                // hundredths.
                program.Capture("Millisecond(ms)", 3, 200);
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                Assert.Equal(new[] { "1", "2", "3" }, program.Rows.Select(r => r[0]));
                Assert.All(program.Rows, r => Assert.Equal("900\"", r[1]));
                var times = program.Rows.Select(r => DateTime.ParseExact(r[2], "yyyy.MM.dd HH:mm:ss.ff", CultureInfo.InvariantCulture)).ToList();
                Assert.InRange((times[2] - times[0]).TotalSeconds, 0.39, 0.41);
            }
        }

        /// <summary>
        /// Rows use the selected unit. 1° is 17.455 mm/M and -0.5° is -8.8889 mil. 4.5° lies past
        /// the ±4° range, and a third reading field of 0 also gives Over Range.
        /// </summary>
        [Theory]
        [InlineData("radioButton_mm", "91000000 25 1 0", "17.455 mm/M")]
        [InlineData("radioButton_mil", "89500000 25 1 0", "-8.8889 mil")]
        [InlineData("radioButton_arcsec", "94500000 25 1 0", "Over Range")]
        [InlineData("radioButton_arcsec", "90250000 25 0 0", "Over Range")]
        public void RowsHoldTheValueInTheSelectedUnit(string unit, string reading, string value)
        {
            using (var program = new ProgramDriver(reading))
            {
                program.Get<RadioButton>(unit).PerformClick();
                program.Capture("Second(s)", 1, 1);
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                Assert.Equal(value, program.Rows.Single()[1]);
            }
        }

        [Fact]
        public void CaptureTestsTheRangeAfterAlternateZero()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // With alternate zero set at 900", the reading 14,760" is shown as Over-Range. The
                // row still holds 14,760 - 900 = 13,860", which is inside the range.
                program.Press("atled");
                program.Tilt("94100000 25 1 0");
                Assert.Equal("  Over-Range", program.Display);
                program.Capture("Millisecond(ms)", 1, 10);
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                Assert.Equal("13,860\"", program.Rows.Single()[1]);
            }
        }

        [Fact]
        public void MillisecondsTakeTheirOwnRangeInEveryLanguage()
        {
            using (var program = new ProgramDriver("90250000 25 1 0", "German"))
            {
                // The index is used instead of the item text because the items are translated. In
                // German the millisecond choice still limits the duration to 10..990 and sets it
                // to 10.
                program.Get<ComboBox>("cmbBox_time").SelectedIndex = 1;
                var duration = program.Get<NumericUpDown>("durationinput");
                Assert.Equal(new[] { 10m, 990m, 10m }, new[] { duration.Minimum, duration.Maximum, duration.Value });
            }
        }

        [Fact]
        public void CaptureWithNoUnitChosenIsRefused()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // No time unit has been chosen, so Start shows one warning and stays enabled, and
                // no row appears even after more than a second.
                program.Click("button_start");
                Assert.Equal("Please select the unit for the time duration per capture!!", program.Messages.Single());
                Assert.True(program.Get<Button>("button_start").Enabled);
                program.Pump(1200);
                Assert.Empty(program.Rows);
            }
        }

        [Fact]
        public void NewCaptureAsksBeforeClearingExistingRows()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                program.Capture("Millisecond(ms)", 2, 10);
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                // The driver gives Answer to questions asking to proceed. No keeps the two old
                // rows; Yes then clears them, and the new capture numbers from 1 with the new
                // 1,800" reading.
                program.Answer = DialogResult.No;
                program.Tilt("90500000 25 1 0");
                program.Capture("Millisecond(ms)", 1, 10);
                Assert.StartsWith("Starting a new capture will clear all existing data", program.Messages.Last());
                Assert.Equal(2, program.Rows.Count);
                program.Answer = DialogResult.Yes;
                program.Click("button_start");
                Assert.True(program.WaitFor(() => program.Messages.Count(m => m == Done) == 2));
                Assert.Equal(new[] { "1", "1,800\"" }, program.Rows.Single().Take(2));
            }
        }

        [Fact]
        public void StopCancelsARunningCapture()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                program.Capture("Second(s)", 50, 1);
                // Fifty samples a second apart: Stop issued after the first row may still let one
                // more sample land, so one or two rows are accepted.
                Assert.True(program.WaitFor(() => program.Rows.Count == 1));
                program.Click("button_stop");
                Assert.True(program.WaitFor(() => program.Messages.Contains("Data listing was cancelled.")));
                Assert.InRange(program.Rows.Count, 1, 2);
                Assert.True(program.Get<Button>("button_start").Enabled);
            }
        }

        [Fact]
        public void ClearEmptiesTheGridAndResetsTheButtons()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                program.Capture("Millisecond(ms)", 2, 10);
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                // Clear also re-enables Start and the sample count and disables Save, since no
                // rows remain.
                program.Click("button_clear");
                Assert.Empty(program.Rows);
                Assert.True(program.Get<Button>("button_start").Enabled);
                Assert.False(program.Get<Button>("button_save").Enabled);
                Assert.True(program.Get<NumericUpDown>("sampleinput").Enabled);
            }
        }

        static void CaptureTwoRowsAndSave(ProgramDriver program, string extension)
        {
            program.Capture("Millisecond(ms)", 2, 10);
            Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
            // A fresh temporary name for each save; the driver types it into the save dialog and
            // picks the file type from its extension.
            program.SaveAs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            program.Click("button_save");
            Assert.True(program.WaitFor(() => program.Messages.Last().StartsWith("Data successfully exported")));
        }

        [Fact]
        public void SaveWritesTheGridAsQuotedUtf8Csv()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                CaptureTwoRowsAndSave(program, ".csv");
                byte[] bytes = File.ReadAllBytes(program.SaveAs);
                // The file starts with the UTF-8 byte order mark. Every field is quoted with inner
                // quotes doubled, so 900" becomes "900""". The header plus two rows makes three
                // lines.
                Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, bytes.Take(3));
                string[] lines = File.ReadAllLines(program.SaveAs, Encoding.UTF8);
                Assert.Equal("\"N-Sample\",\"X-Axis Value\",\"Date & Time\"", lines[0]);
                Assert.Equal($"\"2\",\"900\"\"\",\"{program.Rows[1][2]}\"", lines[2]);
                Assert.Equal(3, lines.Length);
                File.Delete(program.SaveAs);
            }
        }

        [Fact]
        public void SaveWritesTheGridAsStyledXlsx()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                CaptureTwoRowsAndSave(program, ".xlsx");
                using (var workbook = new XLWorkbook(program.SaveAs))
                {
                    // One sheet named Data: a bold light-gray header row frozen above the data,
                    // sample numbers stored as numbers, value text kept as text, and thin cell
                    // borders.
                    IXLWorksheet sheet = workbook.Worksheet("Data");
                    Assert.Equal("Date & Time", sheet.Cell(1, 3).GetString());
                    Assert.True(sheet.Cell(1, 1).Style.Font.Bold);
                    Assert.Equal(XLColor.LightGray, sheet.Cell(1, 1).Style.Fill.BackgroundColor);
                    Assert.Equal(2.0, sheet.Cell(3, 1).GetDouble());
                    Assert.Equal("900\"", sheet.Cell(3, 2).GetString());
                    Assert.Equal(XLBorderStyleValues.Thin, sheet.Cell(3, 3).Style.Border.BottomBorder);
                    Assert.Equal(1, sheet.SheetView.SplitRow);
                }
                File.Delete(program.SaveAs);
            }
        }

        [Fact]
        public void SaveDuringACaptureLeavesItRunning()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // Eight samples 300 ms apart keep the capture running while Save writes what is
                // there. Start stays disabled and Stop enabled, and a tilt made after the save
                // still reaches the last row.
                program.Capture("Millisecond(ms)", 8, 300);
                Assert.True(program.WaitFor(() => program.Rows.Count == 1));
                program.SaveAs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                program.Click("button_save");
                Assert.True(program.WaitFor(() => program.Messages.Last().StartsWith("Data successfully exported")));
                Assert.False(program.Get<Button>("button_start").Enabled);
                Assert.True(program.Get<Button>("button_stop").Enabled);
                program.Tilt("90500000 25 1 0");
                Assert.True(program.WaitFor(() => program.Messages.Contains(Done)));
                Assert.Equal("1,800\"", program.Rows.Last()[1]);
                File.Delete(program.SaveAs);
            }
        }

        [Fact]
        public void AutosaveWritesTheGridUntilTheUserSaves()
        {
            // Autosave files go to a fixed folder under the user's documents, so the test notes
            // the existing files first and deletes only new ones.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PC Sync Pro DWL-3000XY Autosave");
            Directory.CreateDirectory(folder);
            var before = Directory.GetFiles(folder);
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                program.Capture("Millisecond(ms)", 1, 10);
                var autosave = program.Get<Timer>("autosaveTimer");
                Assert.Equal(300000, autosave.Interval);
                // The five-minute interval is cut to 300 ms so a file appears within the test; its
                // first data row starts with the quoted sample number and value.
                autosave.Interval = 300;
                Assert.True(program.WaitFor(() => Directory.GetFiles(folder, "autosave_SingleAngleGraph_*.csv").Except(before).Any()));
                string file = Directory.GetFiles(folder, "autosave_SingleAngleGraph_*.csv").Except(before).First();
                Assert.Equal("\"1\",\"900\"\"\"", string.Join(",", File.ReadAllLines(file)[1].Split(',').Take(2)));
                // SaveAs is still null, so the driver cancels the dialog and autosave keeps
                // running; only a completed save stops it.
                program.Click("button_save");
                program.Pump(300);
                Assert.True(autosave.Enabled);
                program.SaveAs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
                program.Click("button_save");
                Assert.False(autosave.Enabled);
                foreach (string created in Directory.GetFiles(folder).Except(before))
                    File.Delete(created);
                File.Delete(program.SaveAs);
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndCancelsTheCapture()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                program.Capture("Second(s)", 50, 1);
                var worker = program.Get<System.ComponentModel.BackgroundWorker>("BckGndWorkerGridData");
                // Exit disposes the window at once, while the worker winds down afterwards and
                // reports the cancellation.
                program.Click("button_exit");
                Assert.True(program.Window.IsDisposed);
                Assert.True(program.WaitFor(() => !worker.IsBusy));
                Assert.Contains("Data listing was cancelled.", program.Messages);
            }
        }
    }
}
