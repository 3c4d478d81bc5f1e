// Stand-in for the chart control of System.Windows.Forms.DataVisualization.Charting. Mono's copy
// of that library throws NotImplementedException as soon as a ChartArea is added, and no NuGet
// package serves a working one for net48. This holds only the types and members that FormShow
// uses. It draws, from what the project set, the same picture on the screen and in SaveImage: the
// title, the plot area over the current view of each axis with a few labels, the axis titles, the
// major grid where enabled, each series as a line and a legend. Dragging across the plot zooms the
// axes whose cursor allows a selection. Settings that nothing draws with are plain properties.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Holds only True, which is therefore also the default value; the library's AxisEnabled also
    /// has Auto and False, and Auto is its default.
    /// </summary>
    public enum AxisEnabled { True }

    public enum ChartDashStyle { Dash }

    public enum ChartImageFormat { Png }

    public enum DateTimeIntervalType { Number, Minutes, Hours, Days }

    public enum SeriesChartType { Line }

    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Draw always spreads five labels evenly over each axis view in this stub and ignores
        /// every Interval and IntervalType setting, which the library chart uses to space labels,
        /// grid lines and tick marks.
        /// </summary>
        private const int Labels = 5;
        private Point? selectionStart;
        private Point selectionEnd;

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public List<Series> Series { get; } = new List<Series>();
        public List<Title> Titles { get; } = new List<Title>();

        public event EventHandler<ViewEventArgs> AxisViewChanged;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Draw(graphics);
                }
                // The format argument is ignored and the file is always written as PNG; the
                // library chart writes the format it is given.
                bitmap.Save(imageFileName, ImageFormat.Png);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && PlotArea().Contains(e.Location))
            {
                selectionStart = e.Location;
                selectionEnd = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selectionStart.HasValue)
            {
                selectionEnd = e.Location;
                Invalidate();
            }
        }

        /// <summary>
        /// Zooms each axis whose cursor allows a selection to the range dragged across it, and
        /// raises AxisViewChanged when any axis was zoomed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!selectionStart.HasValue)
            {
                return;
            }
            selectionEnd = e.Location;
            Rectangle selection = Selection();
            selectionStart = null;
            Rectangle plot = PlotArea();
            ChartArea area = ChartAreas[0];
            bool zoomed = false;
            if (area.CursorX.IsUserSelectionEnabled && selection.Width > 0)
            {
                area.AxisX.ScaleView.Zoom(area.AxisX.ValueAt((double)(selection.Left - plot.Left) / plot.Width), area.AxisX.ValueAt((double)(selection.Right - plot.Left) / plot.Width));
                zoomed = true;
            }
            if (area.CursorY.IsUserSelectionEnabled && selection.Height > 0)
            {
                area.AxisY.ScaleView.Zoom(area.AxisY.ValueAt((double)(plot.Bottom - selection.Bottom) / plot.Height), area.AxisY.ValueAt((double)(plot.Bottom - selection.Top) / plot.Height));
                zoomed = true;
            }
            Invalidate();
            if (zoomed && AxisViewChanged != null)
            {
                AxisViewChanged(this, new ViewEventArgs(area));
            }
        }

        private Rectangle PlotArea()
        {
            return new Rectangle(70, 40, Math.Max(1, Width - 190), Math.Max(1, Height - 100));
        }

        /// <summary>
        /// The dragged rectangle, held inside the plot area.
        /// </summary>
        private Rectangle Selection()
        {
            Rectangle plot = PlotArea();
            int left = Math.Max(plot.Left, Math.Min(selectionStart.Value.X, selectionEnd.X));
            int right = Math.Min(plot.Right, Math.Max(selectionStart.Value.X, selectionEnd.X));
            int top = Math.Max(plot.Top, Math.Min(selectionStart.Value.Y, selectionEnd.Y));
            int bottom = Math.Min(plot.Bottom, Math.Max(selectionStart.Value.Y, selectionEnd.Y));
            return Rectangle.FromLTRB(left, top, Math.Max(left, right), Math.Max(top, bottom));
        }

        private void Draw(Graphics graphics)
        {
            graphics.Clear(BackColor);
            Rectangle plot = PlotArea();
            ChartArea area = ChartAreas[0];
            StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            foreach (Title title in Titles)
            {
                graphics.DrawString(title.Text, title.Font ?? Font, Brushes.Black, new RectangleF(0, 0, Width, plot.Top), centred);
            }

            Axis axisX = area.AxisX, axisY = area.AxisY;
            bool scaled = axisX.HasView && axisY.HasView;
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            using (Pen grid = new Pen(Color.Gray) { DashStyle = DashStyle.Dash })
            {
                for (int i = 0; scaled && i < Labels; i++)
                {
                    float x = plot.Left + plot.Width * i / (Labels - 1f);
                    float y = plot.Bottom - plot.Height * i / (Labels - 1f);
                    string labelX = DateTime.FromOADate(axisX.ValueAt(i / (Labels - 1.0))).ToString(axisX.LabelStyle.Format);
                    string labelY = axisY.ValueAt(i / (Labels - 1.0)).ToString("0.##");
                    graphics.DrawString(labelX, Font, Brushes.Black, new RectangleF(x - 50, plot.Bottom + 2, 100, 18), centred);
                    graphics.DrawString(labelY, Font, Brushes.Black, new RectangleF(0, y - 9, plot.Left - 4, 18), right);
                    if (axisX.MajorGrid.Enabled)
                    {
                        graphics.DrawLine(grid, x, plot.Top, x, plot.Bottom);
                    }
                    if (axisY.MajorGrid.Enabled)
                    {
                        graphics.DrawLine(grid, plot.Left, y, plot.Right, y);
                    }
                }
            }
            graphics.DrawString(axisX.Title, Font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 20, plot.Width, 40), centred);
            graphics.TranslateTransform(0, plot.Bottom);
            graphics.RotateTransform(-90);
            graphics.DrawString(axisY.Title, Font, Brushes.Black, new RectangleF(0, 0, plot.Height, 20), centred);
            graphics.ResetTransform();
            graphics.DrawRectangle(Pens.Black, plot);

            graphics.SetClip(plot);
            foreach (Series series in Series)
            {
                if (!scaled || series.Points.Count < 2)
                {
                    continue;
                }
                List<PointF> line = new List<PointF>();
                foreach (DataPoint point in series.Points)
                {
                    line.Add(new PointF((float)(plot.Left + axisX.PositionOf(point.XValue) * plot.Width), (float)(plot.Bottom - axisY.PositionOf(point.YValue) * plot.Height)));
                }
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                {
                    graphics.DrawLines(pen, line.ToArray());
                }
            }
            if (selectionStart.HasValue)
            {
                using (Brush selection = new SolidBrush(Color.FromArgb(100, area.CursorX.SelectionColor)))
                {
                    graphics.FillRectangle(selection, Selection());
                }
            }
            graphics.ResetClip();

            for (int i = 0; i < Series.Count; i++)
            {
                int y = plot.Top + 10 + 20 * i;
                using (Pen pen = new Pen(Series[i].Color, Series[i].BorderWidth))
                {
                    graphics.DrawLine(pen, plot.Right + 10, y, plot.Right + 30, y);
                }
                using (Brush brush = new SolidBrush(Series[i].Color))
                {
                    graphics.DrawString(Series[i].Name, Font, brush, plot.Right + 34, y - 7);
                }
            }
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class Axis
    {
        public Axis()
        {
            ScaleView = new AxisScaleView(this);
        }

        public AxisEnabled Enabled { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsMarginVisible { get; set; }
        public float MaximumAutoSize { get; set; }
        public string Title { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MinorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public AxisScaleView ScaleView { get; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        /// <summary>
        /// While Minimum or Maximum is still NaN, this comparison is false, so Draw puts no labels,
        /// grid or series on the axis; the library chart fills NaN limits from the data instead.
        /// </summary>
        internal bool HasView
        {
            get { return ScaleView.ViewMaximum > ScaleView.ViewMinimum; }
        }

        /// <summary>
        /// The value at a position across the view, 0 at its minimum and 1 at its maximum.
        /// </summary>
        internal double ValueAt(double position)
        {
            return ScaleView.ViewMinimum + position * (ScaleView.ViewMaximum - ScaleView.ViewMinimum);
        }

        internal double PositionOf(double value)
        {
            return (value - ScaleView.ViewMinimum) / (ScaleView.ViewMaximum - ScaleView.ViewMinimum);
        }
    }

    /// <summary>
    /// The part of an axis in view: each zoom is stacked on the one before it.
    /// </summary>
    public class AxisScaleView
    {
        private readonly Axis axis;
        private readonly Stack<double[]> views = new Stack<double[]>();

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public double MinSize { get; set; }
        public DateTimeIntervalType MinSizeType { get; set; }
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; }
        public double SmallScrollSize { get; set; }
        public DateTimeIntervalType SmallScrollSizeType { get; set; }

        public double ViewMinimum
        {
            get { return views.Count > 0 ? views.Peek()[0] : axis.Minimum; }
        }

        public double ViewMaximum
        {
            get { return views.Count > 0 ? views.Peek()[1] : axis.Maximum; }
        }

        /// <summary>
        /// Undoes the given number of zooms; 0 undoes them all.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            for (int i = 0; views.Count > 0 && (numberOfViews == 0 || i < numberOfViews); i++)
            {
                views.Pop();
            }
        }

        internal void Zoom(double viewMinimum, double viewMaximum)
        {
            views.Push(new[] { viewMinimum, viewMaximum });
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Grid
    {
        /// <summary>
        /// Starts false in this stub, so no grid line is drawn unless a caller enables it; in the
        /// library chart the major grid is enabled by default.
        /// </summary>
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class TickMark
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class AxisScaleBreakStyle
    {
        public bool Enabled { get; set; }
        public int MaxNumberOfBreaks { get; set; }
        public double Spacing { get; set; }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; }
        public double Size { get; set; }
    }

    public class Cursor
    {
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
        public Color SelectionColor { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Title
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public int BorderWidth { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPointCollection : List<DataPoint>
    {
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double YValue { get; set; }
    }

    public class ViewEventArgs : EventArgs
    {
        internal ViewEventArgs(ChartArea chartArea)
        {
            ChartArea = chartArea;
        }

        public ChartArea ChartArea { get; }
    }
}
