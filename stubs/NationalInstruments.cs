// Stand-in for the NationalInstruments.UI graph, switch and LED controls, which no registry here
// serves. It holds only the members that SingleAngleForm uses: the graph draws the appended points
// as a strip chart, the switch and the LEDs draw their colours and raise their events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NationalInstruments.UI
{
    [Flags]
    public enum GraphInteractionModes { ZoomX = 1, ZoomY = 2, ZoomAroundPoint = 4, PanX = 8, PanY = 16, DragCursor = 32, DragAnnotationCaption = 64, EditRange = 128 }
    public enum AxisMode { Fixed, StripChart }
    public enum ColorPrecedence { UserDefinedColor }
    public enum SwitchStyle { HorizontalSlide3D }
    public enum LedBlinkMode { BlinkWhenOn }
    public enum BooleanInteractionMode { SwitchWhenPressed }
    public enum LedStyle { Round3D }

    public class ActionEventArgs : EventArgs
    {
    }

    public delegate void ActionEventHandler(object sender, ActionEventArgs e);

    public class Range
    {
        public Range(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public double Minimum { get; }
        public double Maximum { get; }
    }

    public class Divisions
    {
        public bool GridVisible { get; set; }
    }

    public class Axis
    {
        public string Caption { get; set; } = "";
        public Divisions MajorDivisions { get; } = new Divisions();
        public Divisions MinorDivisions { get; } = new Divisions();
        public int AutoMinorDivisionFrequency { get; set; } = 5;
        // In StripChart mode the range keeps its width and follows the newest point.
        public AxisMode Mode { get; set; }
        public Range Range { get; set; } = new Range(0, 10);
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
    }

    public class WaveformPlot
    {
        internal readonly List<PointF> History = new List<PointF>();
        internal double LastX;

        public bool AntiAliased { get; set; }
        public int HistoryCapacity { get; set; } = 1000;
        public Color LineColor { get; set; } = Color.White;
        public ColorPrecedence LineColorPrecedence { get; set; }
        public float LineWidth { get; set; } = 1F;
        public bool ToolTipsEnabled { get; set; }
        public XAxis XAxis { get; set; }
        public YAxis YAxis { get; set; }
    }
}

namespace NationalInstruments.UI.WindowsForms
{
    public class WaveformGraph : Control, ISupportInitialize
    {
        const int Divs = 8;

        public WaveformGraph()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>
        /// Stored here but never read, so this graph offers no zooming, panning or cursor dragging,
        /// which the library graph performs for the modes that are set.
        /// </summary>
        public GraphInteractionModes InteractionMode { get; set; }
        public List<WaveformPlot> Plots { get; } = new List<WaveformPlot>();
        public List<XAxis> XAxes { get; } = new List<XAxis>();
        public List<YAxis> YAxes { get; } = new List<YAxis>();

        /// <summary>Appends one value, xIncrement after the previous point, to the first plot.</summary>
        public void PlotYAppend(double yValue, double xIncrement)
        {
            WaveformPlot plot = Plots[0];
            plot.LastX += xIncrement;
            plot.History.Add(new PointF((float)plot.LastX, (float)yValue));
            if (plot.History.Count > plot.HistoryCapacity)
                plot.History.RemoveAt(0);
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Plots.Count == 0)
                return;
            WaveformPlot plot = Plots[0];
            XAxis x = plot.XAxis ?? XAxes[0];
            YAxis y = plot.YAxis ?? YAxes[0];
            double xMin = x.Range.Minimum, xWidth = x.Range.Maximum - x.Range.Minimum;
            if (x.Mode == AxisMode.StripChart && plot.LastX > x.Range.Maximum)
                xMin = plot.LastX - xWidth;
            double yMin = y.Range.Minimum, yHeight = y.Range.Maximum - y.Range.Minimum;
            Rectangle area = new Rectangle(50, 25, Width - 60, Height - 65);
            Graphics g = e.Graphics;
            using (var grid = new Pen(Color.FromArgb(70, 70, 70)))
            using (var minor = new Pen(Color.FromArgb(35, 35, 35)))
            using (var text = new SolidBrush(ForeColor))
            {
                for (int i = 0; i <= Divs * x.AutoMinorDivisionFrequency; i++)
                {
                    bool major = i % x.AutoMinorDivisionFrequency == 0;
                    float px = area.Left + area.Width * i / (float)(Divs * x.AutoMinorDivisionFrequency);
                    if (major ? x.MajorDivisions.GridVisible : x.MinorDivisions.GridVisible)
                        g.DrawLine(major ? grid : minor, px, area.Top, px, area.Bottom);
                    if (major)
                        g.DrawString((xMin + xWidth * i / (Divs * x.AutoMinorDivisionFrequency)).ToString("0.#"), Font, text, px - 10, area.Bottom + 2);
                }
                for (int i = 0; i <= Divs * y.AutoMinorDivisionFrequency; i++)
                {
                    bool major = i % y.AutoMinorDivisionFrequency == 0;
                    float py = area.Bottom - area.Height * i / (float)(Divs * y.AutoMinorDivisionFrequency);
                    if (major ? y.MajorDivisions.GridVisible : y.MinorDivisions.GridVisible)
                        g.DrawLine(major ? grid : minor, area.Left, py, area.Right, py);
                    if (major)
                        g.DrawString((yMin + yHeight * i / (Divs * y.AutoMinorDivisionFrequency)).ToString("0.#"), Font, text, 5, py - 6);
                }
                g.DrawRectangle(Pens.Gray, area);
                g.DrawString(x.Caption, Font, text, area.Left + area.Width / 2 - 30, area.Bottom + 18);
                g.DrawString(y.Caption, Font, text, 5, 3);
            }
            // Only the points inside the shown range are drawn, found back from the newest.
            int first = plot.History.Count;
            while (first > 0 && plot.History[first - 1].X >= xMin)
                first--;
            var points = new List<PointF>();
            foreach (PointF p in plot.History.Skip(first))
            {
                float py = (float)(area.Bottom - (Math.Max(yMin, Math.Min(yMin + yHeight, p.Y)) - yMin) / yHeight * area.Height);
                points.Add(new PointF((float)(area.Left + (p.X - xMin) / xWidth * area.Width), py));
            }
            if (points.Count < 2)
                return;
            g.SmoothingMode = plot.AntiAliased ? SmoothingMode.AntiAlias : SmoothingMode.None;
            using (var line = new Pen(plot.LineColor, plot.LineWidth))
                g.DrawLines(line, points.ToArray());
        }
    }

    public class Switch : Control, ISupportInitialize
    {
        bool value;

        public Color OnColor { get; set; } = Color.Lime;
        public Color OffColor { get; set; } = Color.Green;
        public SwitchStyle SwitchStyle { get; set; }

        public event ActionEventHandler StateChanged;

        public bool Value
        {
            get { return value; }
            set
            {
                if (this.value == value)
                    return;
                this.value = value;
                Invalidate();
                StateChanged?.Invoke(this, new ActionEventArgs());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnClick(EventArgs e)
        {
            Value = !Value;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle track = new Rectangle(4, Height / 2 - 12, Width - 8, 24);
            Rectangle thumb = new Rectangle(value ? track.Right - track.Width / 2 : track.Left, track.Top, track.Width / 2, track.Height);
            e.Graphics.FillRectangle(Brushes.DimGray, track);
            using (var brush = new SolidBrush(value ? OnColor : OffColor))
                e.Graphics.FillRectangle(brush, thumb);
            ControlPaint.DrawBorder3D(e.Graphics, thumb, Border3DStyle.Raised);
        }
    }

    public class Led : Control, ISupportInitialize
    {
        bool value;
        string caption = "";

        /// <summary>
        /// BlinkInterval and BlinkMode are stored but unused, so this LED never blinks; the library
        /// LED with BlinkWhenOn flashes at BlinkInterval while it is on.
        /// </summary>
        public TimeSpan BlinkInterval { get; set; }
        public LedBlinkMode BlinkMode { get; set; }
        public Color CaptionBackColor { get; set; } = SystemColors.Control;
        public Font CaptionFont { get; set; } = Control.DefaultFont;
        public Color CaptionForeColor { get; set; } = Color.Black;
        public TimeSpan HoverInterval { get; set; }
        public BooleanInteractionMode InteractionMode { get; set; }
        public LedStyle LedStyle { get; set; }
        public Color OnColor { get; set; } = Color.Lime;
        public Color OffColor { get; set; } = Color.Green;

        public string Caption
        {
            get { return caption; }
            set { caption = value; Invalidate(); }
        }

        public bool Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The value switches before Click is raised, so a handler sees the new state.
        protected override void OnClick(EventArgs e)
        {
            if (InteractionMode == BooleanInteractionMode.SwitchWhenPressed)
                Value = !Value;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle captionArea = new Rectangle(0, Height - 28, Width, 28);
            int size = Math.Min(Width, captionArea.Top) - 8;
            Rectangle lamp = new Rectangle((Width - size) / 2, 4, size, size);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(value ? OnColor : OffColor))
                e.Graphics.FillEllipse(brush, lamp);
            e.Graphics.DrawEllipse(Pens.DimGray, lamp);
            using (var back = new SolidBrush(CaptionBackColor))
                e.Graphics.FillRectangle(back, captionArea);
            TextRenderer.DrawText(e.Graphics, caption, CaptionFont, captionArea, CaptionForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
