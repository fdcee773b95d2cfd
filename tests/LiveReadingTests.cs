/*
 * Checks what the logging window shows while the device is read: the angle in the chosen unit, the
 * over-range and wrong-position messages, the alternate-zero reference, the freeze switch, and the
 * captions for each language.
 */
using System.Windows.Forms;
using Xunit;

namespace DWL8500PCSYNC.Tests
{
    public class LiveReadingTests
    {
        [Fact]
        public void ShowsTheDevicesAngleInArcsecondsAndFollowsItsTilt()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // In these tests a reading gains 3,600" per 1000000 above 90000000, so 90250000
                // shows 900" and 91500000 shows 5,400".
                Assert.Equal("X: 900\"", program.Display);
                program.Tilt("91500000 25 1 0");
                Assert.Equal("X: 5,400\"", program.Display);
                program.Tilt("94500000 25 1 0");
                Assert.Equal("  Over-Range", program.Display);
                // A third field of 0 makes label4 prompt the user to turn the device.
                program.Tilt("91500000 25 0 0");
                Assert.Equal("Turn device to\nSingle Axis Position", program.Get<Label>("label4").Text);
            }
        }

        /// <summary>
        /// 4° is exactly 14,400" and is still shown; one count past -4° is Over-Range.
        /// </summary>
        [Theory]
        [InlineData("94000000 25 1 0", "X: 14,400\"")]
        [InlineData("85999999 25 1 0", "  Over-Range")]
        public void RangeIsFourDegreesEitherWayInclusive(string reading, string shown)
        {
            using (var program = new ProgramDriver(reading))
                Assert.Equal(shown, program.Display);
        }

        /// <summary>
        /// Each unit converts the same angle: 1.5° is 26.185 mm/M, -1° is -0.20945 In/FT, and 0.5°
        /// is 8.7266 Mrad or 8.8889 mil. The display changes on a later tick, so the test waits for
        /// it.
        /// </summary>
        [Theory]
        [InlineData("radioButton_mm", "91500000 25 1 0", "X: 26.185 mm/M")]
        [InlineData("radioButton_inch", "89000000 25 1 0", "X: -0.20945 In/FT")]
        [InlineData("radioButton_mrad", "90500000 25 1 0", "X: 8.7266 Mrad")]
        [InlineData("radioButton_mil", "90500000 25 1 0", "X: 8.8889 mil")]
        public void UnitButtonsConvertAndRoundTheShownValue(string unit, string reading, string shown)
        {
            using (var program = new ProgramDriver(reading))
            {
                program.Get<RadioButton>(unit).PerformClick();
                Assert.True(program.WaitFor(() => program.Display == shown), program.Display);
            }
        }

        [Fact]
        public void AlternateZeroTakesTheAngleAsReferenceUntilClickedAgain()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // Alternate zero keeps the angle at the click, 900", and subtracts it, so 1,080"
                // shows as 180". Clicking again hides the reference and shows the raw 1,080".
                program.Press("atled");
                Assert.Equal("Ref.: 900\"", program.Get<Label>("label15").Text);
                program.Tilt("90300000 25 1 0");
                Assert.Equal("X: 180\"", program.Display);
                program.Press("atled");
                program.Pump(100);
                Assert.False(program.Get<Label>("label15").Visible);
                Assert.Equal("X: 1,080\"", program.Display);
            }
        }

        [Theory]
        [InlineData("radioButton_arcsec", "3,600\"")]
        [InlineData("radioButton_mm", "17.455 mm/M")]
        public void CaptureWhileFrozenLeavesAlternateZeroTheShownAngle(string unit, string shown)
        {
            // Frozen at 1° and tilted to 2°, alternate zero still takes the frozen, shown 3,600"
            // as its reference after a capture. Unfreezing then shows 7,200 - 3,600 = 3,600".
            using (var program = new ProgramDriver("91000000 25 1 0"))
            {
                program.Get<RadioButton>(unit).PerformClick();
                program.Pump(100);
                program.Press("switch1");
                program.Tilt("92000000 25 1 0");
                program.Capture("Millisecond(ms)", 1, 10);
                Assert.True(program.WaitFor(() => program.Messages.Contains("Data listed complete successfully.")));
                program.Press("atled");
                Assert.Equal("Ref.: " + shown, program.Get<Label>("label15").Text);
                program.Press("switch1");
                program.Pump(100);
                Assert.Equal("X: " + shown, program.Display);
            }
        }

        [Fact]
        public void FreezeStopsTheDisplayAndPausesACapture()
        {
            using (var program = new ProgramDriver("90250000 25 1 0"))
            {
                // Rows taken while the display is frozen get an empty value. After release, the
                // display and the last row show the new 1,800".
                program.Capture("Millisecond(ms)", 3, 500);
                program.Press("switch1");
                program.Tilt("90500000 25 1 0");
                Assert.Equal("X: 900\"", program.Display);
                Assert.True(program.WaitFor(() => program.Rows.Count == 2));
                program.Press("switch1");
                Assert.True(program.WaitFor(() => program.Messages.Count == 1));
                Assert.Equal("X: 1,800\"", program.Display);
                Assert.Equal(new[] { "", "", "1,800\"" }, program.Rows.ConvertAll(r => r[1]));
            }
        }

        [Theory]
        [InlineData("English", "CAPTURE", "Unit Conversion")]
        [InlineData("Chinese", "开启", "单位转换")]
        [InlineData("Japanese", "キャプチャー", "単位変換")]
        [InlineData("German", "AUFNAHME", "Umrechnung Einheiten")]
        public void CaptionsFollowTheLanguageChosenInTheParent(string language, string capture, string units)
        {
            // The driver picks the language in the parent before the window opens, and the
            // window's captions follow it.
            using (var program = new ProgramDriver("90250000 25 1 0", language))
            {
                Assert.Equal(capture, program.Get<Button>("button_start").Text);
                Assert.Equal(units, program.Get<GroupBox>("groupBox4").Text);
            }
        }
    }
}
