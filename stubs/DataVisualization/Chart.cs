// Stand-in for System.Windows.Forms.DataVisualization (the Chart control), whose Mono copy throws
// NotImplementedException. It holds only the members that SterilDisk's fAnalysis calls, with the
// real library's signatures, so a program built against the .NET Framework reference assemblies
// binds to it when it lies in the exe's folder or on MONO_PATH. It draws each series as a line over
// its axes with grid, legend and title, zooms through ScaleView and by dragging a selection, copies
// itself through Serializer and prints through Printing.PrintPaint.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { FastLine = 6 }
	public enum ChartValueType { Auto = 0, Double = 1, DateTime = 8 }
	public enum AxisType { Primary = 0, Secondary = 1 }
	public enum Docking { Top = 0, Bottom = 2 }
	public enum LegendTableStyle { Auto = 0, Wide = 1 }
	public enum ChartColorPalette { None = 0, Pastel = 5 }
	public enum ChartDashStyle { NotSet = 0, Dash = 1, DashDot = 2, DashDotDot = 3, Dot = 4, Solid = 5 }
	public enum BorderSkinStyle { None = 0, Emboss = 1 }
	[Flags]
	public enum SerializationContents { Default = 1, Data = 2, Appearance = 4, All = 7 }

	[Serializable]
	public abstract class ChartElement
	{
	}

	[Serializable]
	public abstract class ChartNamedElement : ChartElement
	{
		public string Name { get; set; } = "";
	}

	[Serializable]
	public abstract class ChartElementCollection<T> : Collection<T> where T : ChartElement
	{
	}

	[Serializable]
	public abstract class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
	{
		/// <summary>
		/// In this stub an unknown name gives IndexOf -1, and this[-1] throws
		/// ArgumentOutOfRangeException, whereas the real collection throws ArgumentException for a
		/// name it does not hold.
		/// </summary>
		public T this[string name] { get { return this[IndexOf(name)]; } }

		public int IndexOf(string name)
		{
			for (int i = 0; i < Count; i++)
				if (this[i].Name == name)
					return i;
			return -1;
		}
	}

	[Serializable]
	public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { }
	[Serializable]
	public class LegendCollection : ChartNamedElementCollection<Legend> { }
	[Serializable]
	public class TitleCollection : ChartNamedElementCollection<Title> { }

	[Serializable]
	public class SeriesCollection : ChartNamedElementCollection<Series>
	{
		public Series Add(string name)
		{
			Series s = new Series(name);
			Add(s);
			return s;
		}
	}

	[Serializable]
	public class DataPointCollection : ChartElementCollection<DataPoint>
	{
		public int AddXY(double xValue, double yValue)
		{
			Add(new DataPoint(xValue, yValue));
			Chart.changes++;
			return Count - 1;
		}
	}

	[Serializable]
	public class DataPointCustomProperties : ChartNamedElement
	{
		public Color BorderColor { get; set; }
		public int BorderWidth { get; set; } = 1;
		public Color MarkerBorderColor { get; set; }
		/// <summary>
		/// Stored but never read in this stub: no tooltip appears on hover and no border or marker
		/// colour is drawn, unlike the real chart, which shows a point's ToolTip when the pointer
		/// rests on it.
		/// </summary>
		public string ToolTip { get; set; } = "";
	}

	[Serializable]
	public class DataPoint : DataPointCustomProperties
	{
		public DataPoint(double xValue, double yValue)
		{
			XValue = xValue;
			YValues = new double[] { yValue };
		}
		public double XValue { get; set; }
		public double[] YValues { get; set; }
	}

	[Serializable]
	public class Series : DataPointCustomProperties
	{
		public Series() { }
		public Series(string name) { Name = name; }
		public string ChartArea { get; set; } = "";
		public string Legend { get; set; } = "";
		public SeriesChartType ChartType { get; set; } = SeriesChartType.FastLine;
		/// <summary>
		/// Ignored by drawing in this stub, so every series is plotted against the area's primary
		/// axes, whereas the real chart plots a Secondary series against the secondary axis.
		/// </summary>
		public AxisType XAxisType { get; set; }
		public ChartValueType XValueType { get; set; }
		public ChartValueType YValueType { get; set; }
		public int ShadowOffset { get; set; }
		public DataPointCollection Points { get; } = new DataPointCollection();
	}

	[Serializable]
	public class ChartArea : ChartNamedElement
	{
		public Axis AxisX { get; } = new Axis();
		public Axis AxisY { get; } = new Axis();
		public Cursor CursorX { get; } = new Cursor();
		public Cursor CursorY { get; } = new Cursor();
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public int ShadowOffset { get; set; }
		internal RectangleF plot;	// where the last paint put the plot
	}

	[Serializable]
	public class Axis : ChartNamedElement
	{
		public LabelStyle LabelStyle { get; } = new LabelStyle();
		public Grid MajorGrid { get; } = new Grid();
		/// <summary>
		/// The scrollbar colours are stored only. This stub draws no scrollbar on a zoomed axis,
		/// while the real chart shows one there.
		/// </summary>
		public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
		public AxisScaleView ScaleView { get; } = new AxisScaleView();
		public bool IsStartedFromZero { get; set; } = true;
		internal double min, max;	// range shown by the last paint
	}

	[Serializable]
	public class LabelStyle : ChartElement
	{
		public string Format { get; set; } = "";
	}

	[Serializable]
	public class Grid
	{
		double interval;
		public double Interval { get { return interval; } set { interval = value; Chart.changes++; } }
		public Color LineColor { get; set; } = Color.Black;
		public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
	}

	[Serializable]
	public class AxisScrollBar
	{
		public Color BackColor { get; set; }
		public Color ButtonColor { get; set; }
		public Color LineColor { get; set; }
	}

	[Serializable]
	public class AxisScaleView
	{
		List<double[]> views = new List<double[]>();	// the views before each zoom
		internal double start = double.NaN, end = double.NaN;

		public void Zoom(double viewStart, double viewEnd)
		{
			views.Add(new double[] { start, end });
			start = viewStart;
			end = viewEnd;
			Chart.changes++;
		}

		// 0 goes back to the view before the first zoom, n undoes the last n zooms
		public void ZoomReset(int numberOfViews)
		{
			int n = numberOfViews == 0 ? views.Count : Math.Min(numberOfViews, views.Count);
			if (n == 0)
				return;
			start = views[views.Count - n][0];
			end = views[views.Count - n][1];
			views.RemoveRange(views.Count - n, n);
			Chart.changes++;
		}
	}

	[Serializable]
	public class Cursor
	{
		/// <summary>
		/// Interval and IsUserEnabled are not read in this stub. A dragged selection zooms to the
		/// exact values under the mouse and no cursor line is drawn, whereas the real cursor snaps
		/// the selection to Interval and draws a line on click.
		/// </summary>
		public double Interval { get; set; } = 1;
		public bool IsUserEnabled { get; set; }
		public bool IsUserSelectionEnabled { get; set; }
		public Color SelectionColor { get; set; } = Color.LightGray;
	}

	[Serializable]
	public class Legend : ChartNamedElement
	{
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public Docking Docking { get; set; }
		public int ShadowOffset { get; set; }
		public LegendTableStyle TableStyle { get; set; }
	}

	[Serializable]
	public class Title : ChartNamedElement
	{
		public string Text { get; set; } = "";
	}

	[Serializable]
	public class BorderSkin : ChartElement
	{
		public Color PageColor { get; set; } = Color.White;
		public BorderSkinStyle SkinStyle { get; set; }
	}

	/// <summary>
	/// In this stub the event arguments carry no ChartElement, ChartGraphics or Position, and Draw
	/// raises PrePaint and PostPaint once per paint. The real chart raises them for each element
	/// with those properties set.
	/// </summary>
	public class ChartPaintEventArgs : EventArgs
	{
		internal ChartPaintEventArgs() { }
	}

	public class ChartSerializer
	{
		Chart chart;

		internal ChartSerializer(Chart chart) { this.chart = chart; }

		public SerializationContents Content { get; set; } = SerializationContents.Default;

		// Binary, not the real XML: only this stand-in reads it back. Writes the whole chart.
		public void Save(Stream stream)
		{
			new BinaryFormatter().Serialize(stream, new object[] { chart.BackColor, chart.BorderlineColor, chart.Palette,
				chart.BorderSkin, chart.ChartAreas, chart.Legends, chart.Series, chart.Titles });
		}

		public void Load(Stream stream)
		{
			object[] o = (object[])new BinaryFormatter().Deserialize(stream);
			chart.BackColor = (Color)o[0];
			chart.BorderlineColor = (Color)o[1];
			chart.Palette = (ChartColorPalette)o[2];
			chart.BorderSkin = (BorderSkin)o[3];
			chart.ChartAreas = (ChartAreaCollection)o[4];
			chart.Legends = (LegendCollection)o[5];
			chart.Series = (SeriesCollection)o[6];
			chart.Titles = (TitleCollection)o[7];
		}
	}

	public class PrintingManager
	{
		Chart chart;

		internal PrintingManager(Chart chart) { this.chart = chart; }

		public void PrintPaint(Graphics graphics, Rectangle position)
		{
			chart.Draw(graphics, position);
			chart.Invalidate();
		}
	}

	public class Chart : Control, ISupportInitialize
	{
		// The Pastel palette, the one callers choose; series take its colours in turn
		static readonly Color[] pastel = { Color.SkyBlue, Color.LimeGreen, Color.MediumOrchid, Color.LightCoral,
			Color.SteelBlue, Color.YellowGreen, Color.Turquoise, Color.HotPink, Color.Khaki, Color.Tan, Color.DarkSeaGreen,
			Color.CornflowerBlue, Color.Plum, Color.CadetBlue, Color.PeachPuff, Color.LightSalmon };
		static readonly DashStyle[] dashes = { DashStyle.Solid, DashStyle.Dash, DashStyle.DashDot, DashStyle.DashDotDot,
			DashStyle.Dot, DashStyle.Solid };
		// Automatic steps of a date axis, in seconds
		static readonly double[] seconds = { 1, 5, 10, 30, 60, 300, 600, 1800, 3600, 7200, 21600, 43200, 86400, 604800 };

		ChartArea drag;		// area under a selection being dragged
		Point dragFrom, dragTo;

		public Chart()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Serializer = new ChartSerializer(this);
			Printing = new PrintingManager(this);
			// The real chart redraws when its data or view changes; here a timer looks for changes.
			Timer t = new Timer();
			t.Interval = 200;
			t.Tick += delegate { if (seen != changes) { seen = changes; Invalidate(); } };
			t.Start();
			Disposed += delegate { t.Dispose(); };
		}

		/// <summary>
		/// In this stub only AddXY, Grid.Interval and the zoom methods bump this counter, which all
		/// charts share. Any other property change shows only at the next repaint, whereas the real
		/// chart redraws on such changes.
		/// </summary>
		internal static int changes;
		int seen = -1;

		public ChartAreaCollection ChartAreas { get; internal set; } = new ChartAreaCollection();
		public LegendCollection Legends { get; internal set; } = new LegendCollection();
		public SeriesCollection Series { get; internal set; } = new SeriesCollection();
		public TitleCollection Titles { get; internal set; } = new TitleCollection();
		public BorderSkin BorderSkin { get; set; } = new BorderSkin();
		public Color BorderlineColor { get; set; }
		/// <summary>
		/// Stored but not read by drawing in this stub: every series takes pastel[index % 16]
		/// whatever Palette holds, while in the real chart the palette chooses the series colours.
		/// </summary>
		public ChartColorPalette Palette { get; set; }
		public ChartSerializer Serializer { get; }
		public PrintingManager Printing { get; }

		public event EventHandler<ChartPaintEventArgs> PrePaint;
		public event EventHandler<ChartPaintEventArgs> PostPaint;

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics, ClientRectangle);
			if (drag != null)
				using (Brush b = new SolidBrush(Color.FromArgb(96, drag.CursorX.SelectionColor)))
					e.Graphics.FillRectangle(b, Selection());
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			foreach (ChartArea a in ChartAreas)
				if (e.Button == MouseButtons.Left && a.plot.Contains(e.Location) &&
					(a.CursorX.IsUserSelectionEnabled || a.CursorY.IsUserSelectionEnabled))
				{
					drag = a;
					dragFrom = dragTo = e.Location;
				}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (drag == null)
				return;
			dragTo = e.Location;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (drag == null)
				return;
			RectangleF s = Selection();
			RectangleF p = drag.plot;
			if (drag.CursorX.IsUserSelectionEnabled && s.Width > 2)
				drag.AxisX.ScaleView.Zoom(ToValue(drag.AxisX, s.Left - p.Left, p.Width), ToValue(drag.AxisX, s.Right - p.Left, p.Width));
			if (drag.CursorY.IsUserSelectionEnabled && s.Height > 2)
				drag.AxisY.ScaleView.Zoom(ToValue(drag.AxisY, p.Bottom - s.Bottom, p.Height), ToValue(drag.AxisY, p.Bottom - s.Top, p.Height));
			drag = null;
			Invalidate();
		}

		// The dragged rectangle inside the plot; full height or width along an axis that does not select
		RectangleF Selection()
		{
			RectangleF p = drag.plot;
			RectangleF s = RectangleF.FromLTRB(Math.Min(dragFrom.X, dragTo.X), Math.Min(dragFrom.Y, dragTo.Y),
				Math.Max(dragFrom.X, dragTo.X), Math.Max(dragFrom.Y, dragTo.Y));
			s.Intersect(p);
			if (!drag.CursorX.IsUserSelectionEnabled)
				s = new RectangleF(p.X, s.Y, p.Width, s.Height);
			if (!drag.CursorY.IsUserSelectionEnabled)
				s = new RectangleF(s.X, p.Y, s.Width, p.Height);
			return s;
		}

		internal void Draw(Graphics g, Rectangle r)
		{
			if (PrePaint != null)
				PrePaint(this, new ChartPaintEventArgs());
			if (BorderSkin.SkinStyle != BorderSkinStyle.None)
			{
				Fill(g, BorderSkin.PageColor, r, 0);
				r.Inflate(-4, -4);
				Fill(g, BackColor, r, 0);
				using (Pen p = new Pen(BorderlineColor, 2))
					g.DrawRectangle(p, r);
			}
			else
				Fill(g, BackColor, r, 0);
			r.Inflate(-6, -6);
			foreach (Title t in Titles)
				if (t.Text.Length > 0)
				{
					int h = (int)g.MeasureString(t.Text, Font, r.Width).Height;
					g.DrawString(t.Text, Font, Brushes.Black, new RectangleF(r.X, r.Y, r.Width, h),
						new StringFormat { Alignment = StringAlignment.Center });
					r = new Rectangle(r.X, r.Y + h + 4, r.Width, r.Height - h - 4);
				}
			foreach (Legend l in Legends)
				r = DrawLegend(g, l, r);
			for (int i = 0; i < ChartAreas.Count; i++)
				DrawArea(g, ChartAreas[i], new Rectangle(r.X, r.Y + r.Height * i / ChartAreas.Count, r.Width, r.Height / ChartAreas.Count));
			if (PostPaint != null)
				PostPaint(this, new ChartPaintEventArgs());
		}

		// A row of the series that show in the legend, at the top or the bottom; returns what is left
		Rectangle DrawLegend(Graphics g, Legend l, Rectangle r)
		{
			List<Series> items = new List<Series>();
			float w = 4;
			foreach (Series s in Series)
				if (Owns(Legends, l, s.Legend))
				{
					items.Add(s);
					w += 24 + g.MeasureString(s.Name, Font).Width + 8;
				}
			if (items.Count == 0)
				return r;
			int h = Font.Height + 6;
			RectangleF box = new RectangleF(r.X + (r.Width - w) / 2, l.Docking == Docking.Top ? r.Y : r.Bottom - h, w, h);
			Fill(g, l.BackColor, box, l.ShadowOffset);
			using (Pen p = new Pen(l.BorderColor))
				g.DrawRectangle(p, box.X, box.Y, box.Width, box.Height);
			float x = box.X + 4;
			foreach (Series s in items)
			{
				using (Pen p = new Pen(pastel[Series.IndexOf(s) % pastel.Length], 3))
					g.DrawLine(p, x, box.Y + h / 2, x + 20, box.Y + h / 2);
				g.DrawString(s.Name, Font, Brushes.Black, x + 24, box.Y + 3);
				x += 24 + g.MeasureString(s.Name, Font).Width + 8;
			}
			return new Rectangle(r.X, l.Docking == Docking.Top ? r.Y + h + 4 : r.Y, r.Width, r.Height - h - 4);
		}

		void DrawArea(Graphics g, ChartArea a, Rectangle r)
		{
			List<Series> list = new List<Series>();
			foreach (Series s in Series)
				if (Owns(ChartAreas, a, s.ChartArea))
					list.Add(s);
			// An area with no series yet has no scale to label
			if (list.Count == 0)
				return;
			bool dates = list.Exists(s => s.XValueType == ChartValueType.DateTime);
			Range(a.AxisX, list, true);
			Range(a.AxisY, list, false);
			double ys = Step(a.AxisY, (r.Height - 2 * Font.Height) / 40, false);
			if (double.IsNaN(a.AxisY.ScaleView.start))
			{
				a.AxisY.min = Math.Floor(a.AxisY.min / ys) * ys;
				a.AxisY.max = Math.Ceiling(a.AxisY.max / ys) * ys;
			}
			float lw = 0;
			for (int k = 0; First(a.AxisY, ys, k) <= a.AxisY.max; k++)
				lw = Math.Max(lw, g.MeasureString(Label(a.AxisY, First(a.AxisY, ys, k), false), Font).Width);
			float rw = g.MeasureString(Label(a.AxisX, a.AxisX.max, dates), Font).Width / 2;
			RectangleF p = new RectangleF(r.X + lw + 6, r.Y + Font.Height / 2, r.Width - lw - 6 - rw, r.Height - 2 * Font.Height - 4);
			a.plot = p;
			Fill(g, a.BackColor, p, a.ShadowOffset);

			double xs = Step(a.AxisX, p.Width / 100, dates);
			StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
			using (Pen gp = new Pen(a.AxisX.MajorGrid.LineColor) { DashStyle = dashes[(int)a.AxisX.MajorGrid.LineDashStyle] })
				for (int k = 0; First(a.AxisX, xs, k) <= a.AxisX.max; k++)
				{
					float x = p.Left + ToPixel(a.AxisX, First(a.AxisX, xs, k), p.Width);
					if (a.AxisX.MajorGrid.LineDashStyle != ChartDashStyle.NotSet)
						g.DrawLine(gp, x, p.Top, x, p.Bottom);
					g.DrawString(Label(a.AxisX, First(a.AxisX, xs, k), dates), Font, Brushes.Black, x, p.Bottom + 4, center);
				}
			using (Pen gp = new Pen(a.AxisY.MajorGrid.LineColor) { DashStyle = dashes[(int)a.AxisY.MajorGrid.LineDashStyle] })
				for (int k = 0; First(a.AxisY, ys, k) <= a.AxisY.max; k++)
				{
					float y = p.Bottom - ToPixel(a.AxisY, First(a.AxisY, ys, k), p.Height);
					if (a.AxisY.MajorGrid.LineDashStyle != ChartDashStyle.NotSet)
						g.DrawLine(gp, p.Left, y, p.Right, y);
					string t = Label(a.AxisY, First(a.AxisY, ys, k), false);
					g.DrawString(t, Font, Brushes.Black, p.Left - 4 - g.MeasureString(t, Font).Width, y - Font.Height / 2);
				}
			g.DrawLine(Pens.Black, p.Left, p.Top, p.Left, p.Bottom);
			g.DrawLine(Pens.Black, p.Left, p.Bottom, p.Right, p.Bottom);

			GraphicsState state = g.Save();
			g.SetClip(p);
			foreach (Series s in list)
			{
				// Only the points in view and one beyond each side, so a deep zoom keeps coordinates small
				int from = 0, to = s.Points.Count - 1;
				while (from < to && s.Points[from + 1].XValue < a.AxisX.min)
					from++;
				while (to > from && s.Points[to - 1].XValue > a.AxisX.max)
					to--;
				if (to <= from)
					continue;
				PointF[] pts = new PointF[to - from + 1];
				for (int i = from; i <= to; i++)
					pts[i - from] = new PointF(p.Left + ToPixel(a.AxisX, s.Points[i].XValue, p.Width),
						p.Bottom - ToPixel(a.AxisY, s.Points[i].YValues[0], p.Height));
				using (Pen pen = new Pen(pastel[Series.IndexOf(s) % pastel.Length], s.BorderWidth))
					g.DrawLines(pen, pts);
			}
			g.Restore(state);
		}

		// An element names its owner; a name that no owner has means the first one
		static bool Owns<T>(ChartNamedElementCollection<T> owners, T owner, string name) where T : ChartNamedElement
		{
			return name == owner.Name || (owners.IndexOf(name) < 0 && owners.IndexOf(owner) == 0);
		}

		static void Fill(Graphics g, Color c, RectangleF r, int shadow)
		{
			if (shadow > 0)
				using (Brush b = new SolidBrush(Color.FromArgb(64, Color.Black)))
					g.FillRectangle(b, r.X + shadow, r.Y + shadow, r.Width, r.Height);
			using (Brush b = new SolidBrush(c))
				g.FillRectangle(b, r);
		}

		// The data range of the axis, or its zoomed view
		static void Range(Axis ax, List<Series> list, bool x)
		{
			double min = double.MaxValue, max = double.MinValue;
			foreach (Series s in list)
				foreach (DataPoint d in s.Points)
				{
					min = Math.Min(min, x ? d.XValue : d.YValues[0]);
					max = Math.Max(max, x ? d.XValue : d.YValues[0]);
				}
			if (min > max)
			{
				min = 0;
				max = 1;
			}
			if (!x && ax.IsStartedFromZero)
			{
				min = Math.Min(min, 0);
				max = Math.Max(max, 0);
			}
			if (!double.IsNaN(ax.ScaleView.start))
			{
				min = ax.ScaleView.start;
				max = ax.ScaleView.end;
			}
			if (min == max)
			{
				min -= 1;
				max += 1;
			}
			ax.min = Math.Min(min, max);
			ax.max = Math.Max(min, max);
		}

		// The grid interval set on the axis, or a round one giving about count lines
		static double Step(Axis ax, double count, bool dates)
		{
			if (ax.MajorGrid.Interval > 0)
				return ax.MajorGrid.Interval;
			double raw = (ax.max - ax.min) / Math.Max(count, 1);
			if (dates)
				foreach (double s in seconds)
					if (s / 86400 >= raw)
						return s / 86400;
			double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
			return raw <= p ? p : raw <= 2 * p ? 2 * p : raw <= 5 * p ? 5 * p : 10 * p;
		}

		// The k-th grid value from the start of the axis
		static double First(Axis ax, double step, double k)
		{
			return (Math.Ceiling(ax.min / step - 1e-9) + k) * step;
		}

		static string Label(Axis ax, double v, bool dates)
		{
			return dates ? DateTime.FromOADate(v).ToString(ax.LabelStyle.Format) : v.ToString(ax.LabelStyle.Format);
		}

		static float ToPixel(Axis ax, double v, float length)
		{
			return (float)((v - ax.min) / (ax.max - ax.min) * length);
		}

		static double ToValue(Axis ax, float offset, float length)
		{
			return ax.min + offset / length * (ax.max - ax.min);
		}
	}
}
