/*
 * Checks how the record chart lays readings out in time, how its default Y maximum is rounded, and
 * when the graph settings dialog accepts a manual Y range. Each test writes a data file, opens it
 * and double-clicks nodeRecGraphic so that the chart exists before anything is asserted.
 */
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication2;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules of the chart and of the graph settings that the jobs rest on.
    /// </summary>
    public class RuleTests : Viewer
    {
        [Fact]
        public void TheChartPlotsEachRecordAtItsMinuteWithZerosBetweenAndSkipsARecordBehindIt()
        {
            // The last record repeats minute 631 with value 99, and the expected points drop it,
            // so a record whose minute is not after the previous one is not plotted.
            byte[][] records = { DatFile.Record(0, 625, 11), DatFile.Record(1, 628, 12), DatFile.Record(2, 631, 13), DatFile.Record(3, 631, 99) };
            Open(JobTests.Events, records);

            DoubleClick("nodeRecGraphic");

            // Points run one per minute from minute 600 to 631, 32 in all, so the first record at
            // 625 lands at index 25.
            Assert.Equal(Enumerable.Range(600, 32).Select(minute => DatFile.Day.AddMinutes(minute).ToOADate()), Chart.Series[0].Points.Select(point => point.XValue));
            // Minutes without a record read zero: 25 zeros before 11, then two zeros between
            // records three minutes apart.
            Assert.Equal(Enumerable.Repeat(0.0, 25).Concat(new double[] { 11, 0, 0, 12, 0, 0, 13 }), Chart.Series[0].Points.Select(point => point.YValue));
        }

        [Fact]
        public void TheDefaultYMaximumIsTheNextMultipleOfTenAtOrAboveTheHighestReading()
        {
            Open(JobTests.Events, new[] { DatFile.Record(0, 625, 25), DatFile.Record(1, 626, 30.5f) });

            DoubleClick("nodeRecGraphic");

            // The highest reading, 30.5, rounds up to 40.
            Assert.Equal(40, Chart.ChartAreas[0].AxisY.Maximum);
        }

        [Fact]
        public void AYRangeIsTakenOnlyWhenItsMaximumIsAtLeastItsMinimumPlusTen()
        {
            Open(JobTests.Events, JobTests.Records);
            DoubleClick("nodeRecGraphic");

            WhileShown<FormGraph>(() => MenuItem("toolStripMenuItemGraph").PerformClick(), graph =>
            {
                CheckBox defaultRange = Find<CheckBox>(graph, "checkBoxAxisY");
                Button ok = Find<Button>(graph, "buttonOK");
                defaultRange.Checked = false;
                Find<TextBox>(graph, "textBoxYMin").Text = "5";
                Find<TextBox>(graph, "textBoxYMax").Text = "15";
                ok.PerformClick();
                // A maximum of 15 is exactly the minimum of 5 plus 10, the smallest maximum
                // accepted.
                Assert.Equal(new double[] { 5, 15 }, new[] { Area.AxisY.Minimum, Area.AxisY.Maximum });

                Find<TextBox>(graph, "textBoxYMax").Text = "14";
                // A maximum of 14 is below 5 plus 10, so a message is shown, the default box is
                // checked again and the axis goes back to the default range of 0 to 30.
                Assert.True(ShowsMessage(() => ok.PerformClick()));
                Assert.True(defaultRange.Checked);
                Assert.Equal(new double[] { 0, 30 }, new[] { Area.AxisY.Minimum, Area.AxisY.Maximum });

                defaultRange.Checked = false;
                Find<TextBox>(graph, "textBoxYMax").Text = "";
                // An empty maximum is refused the same way.
                Assert.True(ShowsMessage(() => ok.PerformClick()));
                Assert.True(defaultRange.Checked);
                // Clicking button2 closes the dialog, which WhileShown needs so that the menu
                // click returns.
                Find<Button>(graph, "button2").PerformClick();
            });
        }
    }
}
