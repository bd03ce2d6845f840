/*
 * Checks that a scoreboard layout file is read the same under a culture that writes decimals with
 * a comma, and that a lacrosse penalty clock value set by the user appears in the serialized
 * network options.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using IxreNo;
using Xunit;

namespace IxreNo.Tests
{
    public class RemoteControlsTests
    {
        [Fact]
        public void ALayoutReadsTheSameUnderACommaDecimalCulture()
        {
            // The path is relative, so the test needs a ScoreboardLayouts/Fenvedor folder under
            // the working directory. The last two lines hold the digit's start and size pairs that
            // the assert checks.
            File.WriteAllText("ScoreboardLayouts/Fenvedor/test.txt", "0\n0\n255\n0.25,0.5\n0.125,1\n");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting reads "0.25" differently from invariant formatting, so the assert
            // passes only if the layout reader parses without the thread's culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var control = new ScoreboardOutputControl();
                control.set_layout(ProductLineEnum.Fenvedor, "test");
                control.readlayoutfile();
                layout_digit digit = StartTests.Field<List<layout_digit>>(control, "digits")[0];
                Assert.Equal(new[] { 0.25f, 0.5f, 0.125f, 1f }, new[] { digit.start_x, digit.start_y, digit.size_x, digit.size_y });
            }
            finally
            {
                // Runs even on failure, so later tests get their culture back and the layout file
                // is gone.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete("ScoreboardLayouts/Fenvedor/test.txt");
            }
        }

        [Fact]
        public void TheLacrossePenaltyClockIsSentWhenTheUserChangesIt()
        {
            var options = new NetworkOptions();
            options.lacrosse.penalty_clock.time_a.Value = "3:00";
            // serialize returns nested dictionaries: the "lacrosse" entry holds "penalty_clock",
            // which holds "time_a".
            var lacrosse = (Dictionary<string, object>)options.serialize("Lacrosse")["lacrosse"];
            Assert.Equal("3:00", ((Dictionary<string, object>)lacrosse["penalty_clock"])["time_a"]);
        }
    }
}
