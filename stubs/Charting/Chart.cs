// Stand-in for System.Windows.Forms.DataVisualization.Charting off Windows: Mono's assembly is an
// empty shell. Holds the members this program uses and draws them plainly.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// These enums hold only a few of the library's members, and several numeric values differ from the
/// library's (Line, Cross, Solid).
/// </summary>
public enum SeriesChartType { Point, Line }
public enum MarkerStyle { None, Square, Circle, Cross }
public enum AxisEnabled { Auto, True, False }
public enum AxisType { Primary, Secondary }
public enum ChartDashStyle { Solid, DashDot }
public enum DateTimeIntervalType { Auto, Number }

/// <summary>A part of a chart; a change to what it draws repaints the chart holding it.</summary>
public class ChartElement
{
    internal ChartElement Up;
    internal Chart Host;
    internal Chart Owner => Up != null ? Up.Owner : Host;
    internal void Changed() => Owner?.Invalidate();
    internal void Set<T>(ref T field, T value) { field = value; Changed(); }
}

public class ChartNamedElement : ChartElement
{
    public string Name { get; set; } = "";
}

/// <summary>ChartAreas, Legends and Series of a chart: by position or by name.</summary>
public class ElementCollection<T> : Collection<T> where T : ChartNamedElement
{
    readonly Chart host;
    internal ElementCollection(Chart host) => this.host = host;
    public T this[string name] => this.First(e => e.Name == name);
    protected override void InsertItem(int index, T item) { item.Host = host; base.InsertItem(index, item); host.Invalidate(); }
}

public class DataPointCustomProperties : ChartElement
{
    Color color, markerColor;
    public Color Color { get => color; set => Set(ref color, value); }
    public Color MarkerColor { get => markerColor; set => Set(ref markerColor, value); }
}

/// <summary>X is NaN for points added by Y only: those stand at their index, 1..n.</summary>
public class DataPoint : DataPointCustomProperties
{
    internal double X = double.NaN, Y;
}

public class DataPointCollection : Collection<DataPoint>
{
    readonly Series series;
    internal DataPointCollection(Series series) => this.series = series;

    /// <summary>
    /// AddY returns nothing here, whereas the library's AddY returns the new point's index.
    /// </summary>
    public void AddY(double yValue) => Add(new DataPoint { Y = yValue });
    public void DataBindY(IEnumerable yValue) => Bind(null, yValue);
    public void DataBindXY(IEnumerable xValue, IEnumerable yValue) => Bind(xValue, yValue);

    void Bind(IEnumerable xs, IEnumerable ys)
    {
        Items.Clear();
        var xe = xs?.GetEnumerator();
        var ye = ys.GetEnumerator();
        while (ye.MoveNext() && (xe == null || xe.MoveNext()))
            Items.Add(new DataPoint { Up = series, X = xe == null ? double.NaN : Convert.ToDouble(xe.Current), Y = Convert.ToDouble(ye.Current) });
        series.Changed();
    }

    protected override void InsertItem(int index, DataPoint item) { item.Up = series; base.InsertItem(index, item); series.Changed(); }
    protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
    protected override void ClearItems() { base.ClearItems(); series.Changed(); }
}

public class Series : ChartNamedElement
{
    /// <summary>
    /// A new series defaults to Point here, the enum's first value, whereas the library's default
    /// chart type is Column.
    /// </summary>
    SeriesChartType chartType;
    Color color;
    bool enabled = true;
    AxisType yAxisType;
    int borderWidth = 1, markerSize = 5;
    MarkerStyle markerStyle;

    public Series()
    {
        Points = new DataPointCollection(this);
        EmptyPointStyle = new DataPointCustomProperties { Up = this };
    }

    public DataPointCollection Points { get; }
    public DataPointCustomProperties EmptyPointStyle { get; }
    /// <summary>
    /// ChartArea, Legend, LegendText, LegendToolTip, MarkerBorderWidth and EmptyPointStyle are only
    /// stored. Every series is drawn on the first area, unlike the library, which places it by
    /// ChartArea name and applies these settings.
    /// </summary>
    public string ChartArea { get; set; } = "";
    public string Legend { get; set; } = "";
    public string LegendText { get; set; } = "";
    public string LegendToolTip { get; set; } = "";
    public int MarkerBorderWidth { get; set; } = 1;
    public SeriesChartType ChartType { get => chartType; set => Set(ref chartType, value); }
    public Color Color { get => color; set => Set(ref color, value); }
    public bool Enabled { get => enabled; set => Set(ref enabled, value); }
    public AxisType YAxisType { get => yAxisType; set => Set(ref yAxisType, value); }
    public int BorderWidth { get => borderWidth; set => Set(ref borderWidth, value); }
    public int MarkerSize { get => markerSize; set => Set(ref markerSize, value); }
    public MarkerStyle MarkerStyle { get => markerStyle; set => Set(ref markerStyle, value); }
}

/// <summary>
/// Legends are stored but never drawn, unlike the library, which draws each enabled legend.
/// </summary>
public class Legend : ChartNamedElement
{
    public bool Enabled { get; set; } = true;
    public Font Font { get; set; }
    public bool IsEquallySpacedItems { get; set; }
    public bool IsTextAutoFit { get; set; } = true;
    public string Title { get; set; } = "";
    public Font TitleFont { get; set; }
}

public class LabelStyle : ChartElement
{
    string format = "";
    public string Format { get => format; set => Set(ref format, value); }
}

/// <summary>Major grid lines and tick marks of an axis.</summary>
public class Grid : ChartElement
{
    bool enabled = true;
    Color lineColor = Color.Black;
    ChartDashStyle lineDashStyle;
    public bool Enabled { get => enabled; set => Set(ref enabled, value); }
    public Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
    public ChartDashStyle LineDashStyle { get => lineDashStyle; set => Set(ref lineDashStyle, value); }
    public double Interval { get; set; }
    public double IntervalOffset { get; set; }
    public DateTimeIntervalType IntervalType { get; set; }
    public DateTimeIntervalType IntervalOffsetType { get; set; }
}

/// <summary>
/// Only a size is kept here, and no scroll bar is drawn, unlike the library, which can show one on
/// a zoomed axis.
/// </summary>
public class AxisScrollBar
{
    public double Size { get; set; } = 14;
}

/// <summary>
/// The stub only stores these values. No cursor line is drawn and the mouse selects nothing, unlike
/// the library.
/// </summary>
public class Cursor
{
    internal double Position = double.NaN;
    public bool IsUserEnabled { get; set; }
    public bool IsUserSelectionEnabled { get; set; }
    public double SelectionStart { get; set; } = double.NaN;
    public double SelectionEnd { get; set; } = double.NaN;
    public void SetCursorPosition(double newPosition) => Position = newPosition;
}

/// <summary>The zoomed part of an axis; NaN bounds mean the whole axis.</summary>
public class AxisScaleView : ChartElement
{
    internal double Start = double.NaN, End = double.NaN;
    public double MinSize { get; set; } = double.NaN;
    public double ViewMinimum { get { ((Axis)Up).View(out var lo, out _); return lo; } }
    public double ViewMaximum { get { ((Axis)Up).View(out _, out var hi); return hi; } }

    public void Zoom(double viewStart, double viewEnd)
    {
        Start = Math.Min(viewStart, viewEnd);
        End = Math.Max(viewStart, viewEnd);
        Changed();
    }

    public void ZoomReset() => Zoom(double.NaN, double.NaN);
    /// <summary>
    /// The count is ignored and the whole zoom is reset, whereas the library undoes only that many
    /// zoom steps.
    /// </summary>
    public void ZoomReset(int numberOfViews) => ZoomReset();
}

public class Axis : ChartElement
{
    internal readonly bool Vertical, Secondary;
    double minimum = double.NaN, maximum = double.NaN, interval;
    string title = "";
    Font titleFont;
    AxisEnabled enabled;

    internal Axis(ChartArea area, bool vertical, bool secondary)
    {
        Up = area;
        Vertical = vertical;
        Secondary = secondary;
        ScaleView = new AxisScaleView { Up = this };
        LabelStyle = new LabelStyle { Up = this };
        MajorGrid = new Grid { Up = this };
        MajorTickMark = new Grid { Up = this };
    }

    public AxisScaleView ScaleView { get; }
    public LabelStyle LabelStyle { get; }
    public Grid MajorGrid { get; }
    public Grid MajorTickMark { get; }
    public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
    /// <summary>
    /// Crossing and IsLabelAutoFit are stored but ignored in drawing.
    /// </summary>
    public double Crossing { get; set; } = double.NaN;
    public bool IsLabelAutoFit { get; set; } = true;
    public double Minimum { get => minimum; set => Set(ref minimum, value); }
    public double Maximum { get => maximum; set => Set(ref maximum, value); }
    public double Interval { get => interval; set => Set(ref interval, value); }
    public string Title { get => title; set => Set(ref title, value); }
    public Font TitleFont { get => titleFont; set => Set(ref titleFont, value); }
    public AxisEnabled Enabled { get => enabled; set => Set(ref enabled, value); }

    /// <summary>A pixel of the chart control, mapped through this axis's current view.</summary>
    public double PixelPositionToValue(double position)
    {
        var r = Owner.PlotRect();
        View(out var lo, out var hi);
        return lo + (Vertical ? r.Bottom - position : position - r.Left) / (Vertical ? r.Height : r.Width) * (hi - lo);
    }

    /// <summary>Enabled series drawn against this axis: X takes all, Y the primary, Y2 the secondary.</summary>
    internal IEnumerable<Series> Series() =>
        Owner == null || Secondary && !Vertical ? Enumerable.Empty<Series>()
        : Owner.Series.Where(s => s.Enabled && (!Vertical || (s.YAxisType == AxisType.Secondary) == Secondary));

    internal bool Shown => Enabled == AxisEnabled.True || Enabled == AxisEnabled.Auto && (!Secondary || Series().Any());

    /// <summary>Minimum and Maximum where set, else from the data.</summary>
    internal void Range(out double lo, out double hi)
    {
        lo = minimum;
        hi = maximum;
        if (double.IsNaN(lo) || double.IsNaN(hi))
        {
            var v = Series().SelectMany(s => s.Points.Select((p, i) => Vertical ? p.Y : double.IsNaN(p.X) ? i + 1 : p.X))
                .Where(d => !double.IsNaN(d) && !double.IsInfinity(d)).ToList();
            if (double.IsNaN(lo)) lo = v.Count > 0 ? v.Min() : 0;
            if (double.IsNaN(hi)) hi = v.Count > 0 ? v.Max() : 100;
            if (hi <= lo)
            {
                // Flat data: an auto end steps away from it, so the line shows inside the plot.
                double pad = Math.Max(1, Math.Abs(lo) / 10);
                if (double.IsNaN(minimum)) lo -= pad;
                if (double.IsNaN(maximum)) hi += pad;
            }
            // An auto end is rounded outward to a label step, so no point sits on the plot's edge.
            if (hi > lo)
            {
                double step = Step(hi - lo);
                if (double.IsNaN(minimum)) lo = Math.Floor(lo / step) * step;
                if (double.IsNaN(maximum)) hi = Math.Ceiling(hi / step) * step;
            }
        }
        if (hi <= lo) hi = lo + 1;
    }

    /// <summary>The zoomed view inside the range, or the whole range.</summary>
    internal void View(out double lo, out double hi)
    {
        Range(out lo, out hi);
        double a = Math.Max(ScaleView.Start, lo), b = Math.Min(ScaleView.End, hi);
        if (a < b) { lo = a; hi = b; }
    }

    /// <summary>About a fifth of the span, rounded to 1, 2 or 5 times a power of ten.</summary>
    internal static double Step(double span)
    {
        double p = Math.Pow(10, Math.Floor(Math.Log10(span / 5))), m = span / 5 / p;
        return p * (m < 1.5 ? 1 : m < 3 ? 2 : m < 7 ? 5 : 10);
    }

    internal double ToPixel(double v, double lo, double hi, RectangleF r) =>
        Vertical ? r.Bottom - (v - lo) / (hi - lo) * r.Height : r.Left + (v - lo) / (hi - lo) * r.Width;
}

public class ChartArea : ChartNamedElement
{
    public ChartArea()
    {
        AxisX = new Axis(this, false, false);
        AxisY = new Axis(this, true, false);
        AxisX2 = new Axis(this, false, true);
        AxisY2 = new Axis(this, true, true);
    }

    public Axis AxisX { get; }
    public Axis AxisY { get; }
    public Axis AxisX2 { get; }
    public Axis AxisY2 { get; }
    public Cursor CursorX { get; } = new Cursor();
    public Cursor CursorY { get; } = new Cursor();
}

/// <summary>Draws its first chart area: grid, a few value labels, axis titles, each enabled series.</summary>
public class Chart : Control, ISupportInitialize
{
    public Chart()
    {
        // Selectable: the zoom handlers focus the chart so that wheel and key events reach it.
        SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
            | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        BackColor = Color.White;
        ChartAreas = new ElementCollection<ChartArea>(this);
        Legends = new ElementCollection<Legend>(this);
        Series = new ElementCollection<Series>(this);
    }

    public ElementCollection<ChartArea> ChartAreas { get; }
    public ElementCollection<Legend> Legends { get; }
    public ElementCollection<Series> Series { get; }

    public void BeginInit() { }
    public void EndInit() => Invalidate();

    // Escape has to arrive as a KeyPress (the zoom reset), not be taken as a dialog key.
    protected override bool IsInputKey(Keys keyData) => keyData == Keys.Escape || base.IsInputKey(keyData);

    internal RectangleF PlotRect()
    {
        float right = ChartAreas.Count > 0 && ChartAreas[0].AxisY2.Shown ? 90 : 30;
        return new RectangleF(90, 12, Math.Max(1, Width - 90 - right), Math.Max(1, Height - 60));
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (ChartAreas.Count == 0) return;
        var g = e.Graphics;
        var a = ChartAreas[0];
        var r = PlotRect();
        foreach (var axis in new[] { a.AxisX, a.AxisY, a.AxisX2, a.AxisY2 })
            if (axis.Shown) DrawAxis(g, axis, r);
        g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
        g.SetClip(r);
        foreach (var s in Series)
            if (s.Enabled) DrawSeries(g, s, a, r);
    }

    void DrawAxis(Graphics g, Axis axis, RectangleF r)
    {
        axis.View(out var lo, out var hi);
        // A set Interval is used only when it gives 2 to 20 steps over the view, and a computed
        // step is used otherwise. The library uses a set Interval as given.
        double span = hi - lo, step = axis.Interval > 0 && span / axis.Interval is >= 2 and <= 20 ? axis.Interval : Axis.Step(span);
        using var grid = new Pen(axis.MajorGrid.LineColor) { DashStyle = axis.MajorGrid.LineDashStyle == ChartDashStyle.DashDot ? DashStyle.DashDot : DashStyle.Solid };
        for (double k = Math.Ceiling(lo / step - 1e-9); k * step <= hi + step * 1e-9; k++)
        {
            double v = k * step;
            float p = (float)axis.ToPixel(v, lo, hi, r);
            string text = v.ToString(axis.LabelStyle.Format);
            var size = g.MeasureString(text, Font);
            if (axis.Vertical)
            {
                float edge = axis.Secondary ? r.Right : r.Left, outward = axis.Secondary ? 4 : -4;
                if (axis.MajorGrid.Enabled) g.DrawLine(grid, r.Left, p, r.Right, p);
                if (axis.MajorTickMark.Enabled) g.DrawLine(Pens.Black, edge, p, edge + outward, p);
                g.DrawString(text, Font, Brushes.Black, axis.Secondary ? edge + 6 : edge - 6 - size.Width, p - size.Height / 2);
            }
            else
            {
                float edge = axis.Secondary ? r.Top : r.Bottom, outward = axis.Secondary ? -4 : 4;
                if (axis.MajorGrid.Enabled) g.DrawLine(grid, p, r.Top, p, r.Bottom);
                if (axis.MajorTickMark.Enabled) g.DrawLine(Pens.Black, p, edge, p, edge + outward);
                g.DrawString(text, Font, Brushes.Black, p - size.Width / 2, axis.Secondary ? edge - 5 - size.Height : edge + 5);
            }
        }
        if (axis.Title.Length == 0) return;
        var font = axis.TitleFont ?? Font;
        var t = g.MeasureString(axis.Title, font);
        if (!axis.Vertical)
        {
            g.DrawString(axis.Title, font, Brushes.Black, r.Left + (r.Width - t.Width) / 2, axis.Secondary ? 0 : Height - t.Height - 4);
            return;
        }
        var state = g.Save();
        g.TranslateTransform(axis.Secondary ? Width - t.Height - 2 : 2, r.Top + (r.Height + t.Width) / 2);
        g.RotateTransform(-90);
        g.DrawString(axis.Title, font, Brushes.Black, 0, 0);
        g.Restore(state);
    }

    /// <summary>Lines or markers, each point in its own colour where set; what falls outside the view is clipped.</summary>
    static void DrawSeries(Graphics g, Series s, ChartArea a, RectangleF r)
    {
        var ay = s.YAxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY;
        a.AxisX.View(out var x0, out var x1);
        ay.View(out var y0, out var y1);
        // A series without a colour is drawn black here, whereas the library gives it a colour
        // from the chart's palette.
        Color seriesColor = s.Color.IsEmpty ? Color.Black : s.Color, current = Color.Empty;
        Pen pen = null;
        SolidBrush brush = null;
        double px = double.NaN, py = double.NaN;
        for (int i = 0; i < s.Points.Count; i++)
        {
            var p = s.Points[i];
            double x = a.AxisX.ToPixel(double.IsNaN(p.X) ? i + 1 : p.X, x0, x1, r), y = ay.ToPixel(p.Y, y0, y1, r);
            var c = p.Color.IsEmpty ? seriesColor : p.Color;
            if (pen == null || c != current)
            {
                pen?.Dispose();
                brush?.Dispose();
                pen = new Pen(current = c, Math.Max(1, s.BorderWidth));
                brush = new SolidBrush(c);
            }
            double ax = px, ayy = py, bx = x, by = y;
            if (s.ChartType == SeriesChartType.Line && ClipLine(ref ax, ref ayy, ref bx, ref by, r))
                g.DrawLine(pen, (float)ax, (float)ayy, (float)bx, (float)by);
            if ((s.MarkerStyle != MarkerStyle.None || s.ChartType == SeriesChartType.Point) && r.Contains((float)x, (float)y))
            {
                float m = Math.Max(2, s.MarkerSize), fx = (float)x - m / 2, fy = (float)y - m / 2;
                if (s.MarkerStyle == MarkerStyle.Square) g.FillRectangle(brush, fx, fy, m, m);
                else if (s.MarkerStyle == MarkerStyle.Cross) { g.DrawLine(pen, fx, (float)y, fx + m, (float)y); g.DrawLine(pen, (float)x, fy, (float)x, fy + m); }
                else g.FillEllipse(brush, fx, fy, m, m);
            }
            px = x;
            py = y;
        }
        pen?.Dispose();
        brush?.Dispose();
    }

    /// <summary>Cuts the segment to the rectangle; false when nothing of it (or a NaN end) is inside.</summary>
    static bool ClipLine(ref double x0, ref double y0, ref double x1, ref double y1, RectangleF r)
    {
        if (double.IsNaN(x0 + y0 + x1 + y1)) return false;
        double t0 = 0, t1 = 1, dx = x1 - x0, dy = y1 - y0;
        foreach (var (d, q) in new[] { (-dx, x0 - r.Left), (dx, r.Right - x0), (-dy, y0 - r.Top), (dy, r.Bottom - y0) })
        {
            if (d == 0) { if (q < 0) return false; continue; }
            double t = q / d;
            if (d < 0) { if (t > t1) return false; t0 = Math.Max(t0, t); }
            else { if (t < t0) return false; t1 = Math.Min(t1, t); }
        }
        x1 = x0 + t1 * dx;
        y1 = y0 + t1 * dy;
        x0 += t0 * dx;
        y0 += t0 * dy;
        return true;
    }
}
