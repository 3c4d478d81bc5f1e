/*
 * Drives the whole application through its main window, one user job a test: starting, opening a
 * detector file, moving between the tree views, graph settings, zooming by drag, and saving as
 * text, PNG and Excel. Input files are built with DatFile, and the Excel output is read back with
 * MiniExcel. Several tests also check that an unreadable input or an output path in a folder that
 * does not exist ends in a message while the loaded data stays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MiniExcelLibs;
using WindowsFormsApplication2;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test a job, each through the main window as Program starts it.
    /// </summary>
    public class JobTests : Viewer
    {
        /// <summary>
        /// The first event is at minute 630 (10:30) with 55.5 against a set value of 50; the second
        /// is at 11:00 with both values zero.
        /// </summary>
        internal static readonly byte[][] Events = { DatFile.Event(1, 3, 630, 55.5f, 50f), DatFile.Event(2, 1, 660, 0, 0) };
        /// <summary>
        /// Record i lies at minute 625 + 3i with reading 10 + 1.5i, so the first is at 10:25 with
        /// 10 and the last, i = 9, at 10:52 with 23.5.
        /// </summary>
        internal static readonly byte[][] Records = Enumerable.Range(0, 10).Select(i => DatFile.Record((uint)i, 625 + 3 * i, 10 + 1.5f * i)).ToArray();

        /// <summary>
        /// Looked up on every use, so each assertion sees the text box as it is at that moment.
        /// </summary>
        private TextBox Description { get { return Find<TextBox>(Show, "textBoxDescription"); } }

        [Fact]
        public void StartShowsTheViewerInsideTheMainWindowWithTheFileCommandsDisabled()
        {
            Assert.True(Main.IsMdiContainer);
            Assert.True(Show.Visible);
            Assert.Equal(FormWindowState.Maximized, Show.WindowState);
            Assert.True(MenuItem("toolStripMenuItemOpen").Enabled);
            foreach (string item in new[] { "toolStripMenuItemSaveText", "toolStripMenuItemSaveImage", "toolStripMenuItemSaveExcel", "toolStripMenuItemGraph" })
            {
                Assert.False(MenuItem(item).Enabled, item);
            }
        }

        [Fact]
        public void OpeningAFileShowsItsConfigurationAndEnablesSaving()
        {
            // Another program that reads the file does not keep it from opening.
            string path = DatFile.Write(FilePath("data.dat"), Events, Records);
            // File.OpenRead shares the file for reading only, so this passes only if the viewer
            // opens it without asking for write access.
            using (File.OpenRead(path))
            {
                Send(1, path);
            }

            Assert.True(Description.Visible);
            Assert.Contains("设备编号：123456", Description.Text);
            Assert.Contains("记录测量数据点：10 ", Description.Text);
            Assert.Contains("气体类型：  苯(ppm)", Description.Text);
            Assert.Contains("开始于：2021年5月12日10:25 ", Description.Text);
            // The end time is pinned with its minutes written without a leading zero and followed
            // by a line break.
            Assert.Contains("结束于：2021年5月12日11:0\r\n", Description.Text);
            Assert.True(MenuItem("toolStripMenuItemSaveText").Enabled);
            Assert.True(MenuItem("toolStripMenuItemSaveExcel").Enabled);
            // Saving an image stays disabled until the chart view is shown.
            Assert.False(MenuItem("toolStripMenuItemSaveImage").Enabled);
        }

        [Fact]
        public void AFileThatDoesNotParseIsRefusedAndTheLoadedOneStays()
        {
            Open(Events, Records);
            string loaded = Description.Text;
            string bad = FilePath("bad.dat");
            // The header name here is spelled with a space instead of DatFile's underscore, and
            // the 1024 bytes hold no section data after it.
            File.WriteAllBytes(bad, Encoding.ASCII.GetBytes("DEV Config 122".PadRight(1024)));

            Assert.True(ShowsMessage(() => Send(1, bad)));
            // A path that does not exist must also end in a message, and neither failure may
            // replace the text of the file already loaded.
            Assert.True(ShowsMessage(() => Send(1, FilePath("missing.dat"))));
            Assert.Equal(loaded, Description.Text);
        }

        [Fact]
        public void EachTreeViewShowsItsContentAndReportsWhetherTheChartIsShown()
        {
            Open(Events, Records);

            DoubleClick("nodeRecGraphic");
            Assert.True(Chart.Visible);
            Assert.True(MenuItem("toolStripMenuItemGraph").Enabled);
            Assert.True(MenuItem("toolStripMenuItemSaveImage").Enabled);

            DoubleClick("nodeRecText");
            TextBox data = Find<TextBox>(Show, "textBoxRecData");
            Assert.True(data.Visible);
            Assert.False(Chart.Visible);
            Assert.Contains("10:52", data.Text);
            Assert.Contains("23.50", data.Text);
            Assert.False(MenuItem("toolStripMenuItemGraph").Enabled);
            Assert.False(MenuItem("toolStripMenuItemSaveImage").Enabled);

            DoubleClick("nodeRecEvent");
            TextBox events = Find<TextBox>(Show, "textBoxRecEvent");
            Assert.True(events.Visible);
            Assert.Contains("气体    高报", events.Text);
            Assert.Contains("55.50", events.Text);

            DoubleClick("nodeDescription");
            Assert.True(Description.Visible);
            Assert.False(events.Visible);
        }

        [Fact]
        public void GraphSettingsRedrawTheChartWithTheGasAndUnitPickedUntilCancelled()
        {
            // The middle record carries gas number 3 instead of 38, with 7 at minute 626, so the
            // series for a picked gas can be told from the file's own gas.
            byte[][] records = { DatFile.Record(0, 625, 20f), DatFile.Record(1, 626, 7f, gasNum: 3), DatFile.Record(2, 627, 22f) };
            Open(Events, records);
            DoubleClick("nodeRecGraphic");

            WhileShown<FormGraph>(() => MenuItem("toolStripMenuItemGraph").PerformClick(), graph =>
            {
                Find<CheckBox>(graph, "checkBoxGas").Checked = false;
                ComboBox gas = Find<ComboBox>(graph, "comboBoxGas");
                gas.SelectedIndex = 3;
                Find<TextBox>(graph, "textBoxChartName").Text = "测试";
                Find<Button>(graph, "buttonOK").PerformClick();
                Assert.Equal(gas.Text, Chart.Series[0].Name);
                Assert.Equal("气体浓度(ppm)", Area.AxisY.Title);

                // With a second unit picked, OK must keep the dialog open; button2 then closes it,
                // and the checks after it show that the last settings taken with OK stay in force.
                Find<ComboBox>(graph, "comboBoxUnit").SelectedIndex = 1;
                Find<Button>(graph, "buttonOK").PerformClick();
                Assert.True(graph.Visible);
                Find<Button>(graph, "button2").PerformClick();
            });

            Assert.Equal("测试", Chart.Titles[0].Text);
            Assert.Equal("气体浓度(mg/m3)", Area.AxisY.Title);
            // 30 × 78.11 / 22.4 ≈ 104.612, the ppm limit converted with the factor pinned here for
            // the file's gas.
            Assert.Equal(30 * 78.11 / 22.4, Area.AxisY.Maximum, 3);
            Dictionary<double, double> points = Chart.Series[0].Points.ToDictionary(point => point.XValue, point => point.YValue);
            // Only the record of the picked gas keeps a value, 7 × 44.05 / 22.4 ≈ 13.766; the
            // record of gas 38 at minute 625 is expected as 0 in that series.
            Assert.Equal(7 * 44.05 / 22.4, points[DatFile.Day.AddMinutes(626).ToOADate()], 3);
            Assert.Equal(0, points[DatFile.Day.AddMinutes(625).ToOADate()]);
        }

        [Fact]
        public void SaveAsTextWritesTheConfigurationEventsAndData()
        {
            Open(Events, Records);
            string path = FilePath("out.txt");

            Send(3, path);

            string text = File.ReadAllText(path, Encoding.Default);
            int configuration = text.IndexOf(Description.Text);
            int events = text.IndexOf(Find<TextBox>(Show, "textBoxRecEvent").Text);
            int data = text.IndexOf(Find<TextBox>(Show, "textBoxRecData").Text);
            // Strict order: some text must come before the configuration, and the events must come
            // before the data.
            Assert.True(0 < configuration && configuration < events && events < data, text);
            Assert.True(ShowsMessage(() => Send(3, FilePath("missing/out.txt"))));
        }

        [Fact]
        public void SaveImageWritesAPngOfTheChartShowingTheGasLine()
        {
            Open(Events, Records);
            DoubleClick("nodeRecGraphic");
            string path = FilePath("chart.png");

            Send(4, path);

            using (Bitmap image = new Bitmap(path))
            {
                Assert.Equal(Chart.Size, image.Size);
                int green = 0;
                // The rightmost 120 pixels are left out because the legend, drawn in the series
                // colour, lies there: the plot ends at Width - 120 and the legend starts 10 pixels
                // right of it.
                for (int x = 0; x < image.Width - 120; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        green += image.GetPixel(x, y).ToArgb() == Color.Green.ToArgb() ? 1 : 0;
                    }
                }
                // More than 100 pure green pixels inside the plot mean the gas line was drawn and
                // not only its legend entry.
                Assert.True(green > 100, green.ToString());
            }
            Assert.True(ShowsMessage(() => Send(4, FilePath("missing/chart.png"))));
        }

        [Fact]
        public void DraggingOverThePlotZoomsAndTheTickDetailFollowsUntilAFileIsLoaded()
        {
            Open(Events, Records);
            DoubleClick("nodeRecGraphic");
            Assert.Equal(DateTimeIntervalType.Hours, Area.AxisX.LabelStyle.IntervalType);
            Assert.False(Area.AxisY.MinorTickMark.Enabled);

            // Both corners lie inside the plot when the chart is large enough, so the drag zooms
            // the X and Y axes whose cursors allow a selection.
            Drag(new Point(Chart.Width * 2 / 5, Chart.Height * 2 / 5), new Point(Chart.Width / 2, Chart.Height / 2));

            // The zoomed view must start strictly after the axis minimum and before its own
            // maximum.
            Assert.InRange(Area.AxisX.ScaleView.ViewMinimum, Area.AxisX.Minimum + 0.001, Area.AxisX.ScaleView.ViewMaximum - 0.001);
            Assert.InRange(Area.AxisY.ScaleView.ViewMaximum - Area.AxisY.ScaleView.ViewMinimum, 0.1, 10);
            // After the zoom, the labels step in minutes and minor ticks appear on both axes.
            Assert.Equal(DateTimeIntervalType.Minutes, Area.AxisX.LabelStyle.IntervalType);
            Assert.True(Area.AxisX.MinorTickMark.Enabled);
            Assert.True(Area.AxisY.MinorTickMark.Enabled);

            Open(Events, Records);
            // Opening a file again must undo every zoom, so each view falls back to its axis's
            // full limits.
            Assert.Equal(Area.AxisX.Minimum, Area.AxisX.ScaleView.ViewMinimum);
            Assert.Equal(Area.AxisY.Maximum, Area.AxisY.ScaleView.ViewMaximum);
        }

        [Fact]
        public void ExportToExcelWritesTheDataEventAndConfigurationSheets()
        {
            Open(Events, Records);
            string path = FilePath("out.xlsx");

            Send(5, path);

            Assert.Equal(new[] { "数据记录", "事件记录", "配置信息" }, MiniExcel.GetSheetNames(path));
            List<IDictionary<string, object>> data = Rows(path, "数据记录");
            // Numeric cells come back from MiniExcel as double, so the device number is compared
            // as 123456.0.
            Assert.Equal(new object[] { "仪器", "设备编号", 123456.0 }, new[] { data[0]["A"], data[0]["G"], data[0]["H"] });
            Assert.Equal("索引", data[3]["A"]);
            // Three leading rows and the 索引 heading row at index 3 come before one row per record.
            Assert.Equal(4 + Records.Length, data.Count);
            // Record 9 at 10:52: index, year, month, day, hour and minute in separate cells, then
            // the gas name, 23.5, the unit and two trailing values.
            Assert.Equal(new object[] { 9.0, 2021.0, 5.0, 12.0, 10.0, 52.0, "苯", 23.5, "ppm", 3.0, 4.0 }, data.Last().Values);

            List<IDictionary<string, object>> events = Rows(path, "事件记录");
            Assert.Equal(4 + Events.Length, events.Count);
            Assert.Equal(new object[] { 1.0, 2021.0, 5.0, 12.0, 10.0, 30.0, "气体高报", 55.5, 50.0 }, events[4].Values);
            // Zero current and set values are expected as empty cells, which MiniExcel reads as
            // null.
            Assert.Equal(new object[] { 2.0, 2021.0, 5.0, 12.0, 11.0, 0.0, "电池电压低", null, null }, events[5].Values);

            // Empty cells of column A read as null, so they are compared as empty strings against
            // the description's lines.
            Assert.Equal(Description.Lines, Rows(path, "配置信息").Select(row => row["A"] ?? ""));
            Assert.True(ShowsMessage(() => Send(5, FilePath("missing/out.xlsx"))));
        }

        private static List<IDictionary<string, object>> Rows(string path, string sheet)
        {
            // Without a header row, MiniExcel keys each row's cells by column letter, which is why
            // cells are read as "A", "G" and "H".
            return MiniExcel.Query(path, sheetName: sheet).Cast<IDictionary<string, object>>().ToList();
        }

        private void Drag(Point from, Point to)
        {
            // Down, move and up in this order: the chart only follows a drag that started with a
            // left press inside the plot, and it zooms on release.
            Raise(Chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Raise(Chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Raise(Chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }
    }
}
