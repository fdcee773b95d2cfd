/*
 * Walks through the absolute-level procedure. Pressing absLED opens a two-position panel, each
 * position is read by letting its 25-second wait run out, and the resulting offset is then checked
 * on live readings or dropped by Cancel.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace DWL8500PCSYNC.Tests
{
    public class AbsoluteLevelTests
    {
        /// <summary>Presses Start or Continue and lets the 25-second reading run out.</summary>
        static void ReadPosition(ProgramDriver program, string next)
        {
            // Moving start 25 seconds back ends the wait at once. The loop stops when label7 shows
            // the next prompt or label8 shows the result.
            program.Click("button4");
            program.Set("start", DateTime.Now.AddSeconds(-25));
            Assert.True(program.WaitFor(() => program.Get<Label>("label7").Text.StartsWith(next) || program.Get<Label>("label8").Visible));
        }

        [Fact]
        public void TwoPositionsRemoveHalfTheirSumFromEveryReading()
        {
            using (var program = new ProgramDriver("90300000 25 1 0"))
            {
                program.Press("absLED");
                Assert.True(program.Get<GroupBox>("groupBox3").Visible);
                Assert.StartsWith("Position 1:", program.Get<Label>("label7").Text);
                ReadPosition(program, "Position 2:");
                Assert.Equal("Continue", program.Get<Button>("button4").Text);
                // The second position reads -360" and the first 1,080", so the offset is half
                // their sum, 360". Later readings lose it: -360 - 360 = -720 and 1,080 - 360 =
                // 720.
                program.Tilt("89900000 25 1 0");
                ReadPosition(program, "Position 1:");
                Assert.False(program.Get<GroupBox>("groupBox3").Visible);
                Assert.Equal("Absolute Level On", program.Get<Label>("label8").Text);
                program.Pump(100);
                Assert.Equal("X: -720\"", program.Display);
                program.Tilt("90300000 25 1 0");
                Assert.Equal("X: 720\"", program.Display);
            }
        }

        [Fact]
        public void CancelReturnsToTheFirstPositionWithNoOffset()
        {
            using (var program = new ProgramDriver("90300000 25 1 0"))
            {
                program.Press("absLED");
                ReadPosition(program, "Position 2:");
                // Cancel after one position keeps no offset, so 89900000 shows its raw -360", and
                // pressing absLED starts again from Position 1.
                program.Click("button2");
                Assert.False(program.Get<GroupBox>("groupBox3").Visible);
                Assert.False(program.Get<Label>("label8").Visible);
                program.Tilt("89900000 25 1 0");
                Assert.Equal("X: -360\"", program.Display);
                program.Press("absLED");
                ReadPosition(program, "Position 2:");
                Assert.True(program.Get<GroupBox>("groupBox3").Visible);
            }
        }
    }
}
