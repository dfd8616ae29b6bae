using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Zallevia.Common.Forms.Graph
{
	public enum SymbolType { None, Square, Circle, Diamond, Triangle }
	public enum FillType { None, Solid }
	public enum AlignH { Left, Center, Right }
	public enum AlignV { Top, Center, Bottom }
	/// <summary>Coordinates of a point given to GraphPane.GeneralTransform.</summary>
	public enum CoordType { AxisXYScale, AxisXY2Scale, AxisFraction, PaneFraction }

	/// <summary>One x/y value of a curve.</summary>
	[Serializable]
	public class PointPair
	{
		public double X;
		public double Y;

		public PointPair(double x, double y)
		{
			X = x;
			Y = y;
		}
	}

	[Serializable]
	public class PointPairList : CollectionBase
	{
		public PointPairList() { }

		public PointPairList(double[] x, double[] y)
		{
			for (int i = 0; i < x.Length && i < y.Length; i++) Add(x[i], y[i]);
		}

		public PointPair this[int index] { get { return (PointPair)List[index]; } }
		public int Add(PointPair p) { return List.Add(p); }
		public int Add(double x, double y) { return List.Add(new PointPair(x, y)); }
	}

	/// <summary>Fill of an area: none or a solid colour.</summary>
	public class Fill
	{
		public FillType Type = FillType.Solid;
		public Color Color = Color.White;

		public Fill() { }
		public Fill(Color color) { Color = color; }

		public bool IsFilled
		{
			get { return Type != FillType.None; }
			set { Type = value ? FillType.Solid : FillType.None; }
		}

		public void Draw(Graphics g, RectangleF rect)
		{
			if (!IsFilled) return;
			using (SolidBrush brush = new SolidBrush(Color))
				g.FillRectangle(brush, rect);
		}
	}

	/// <summary>Font, colour, frame and fill of a text.</summary>
	public class FontSpec
	{
		private readonly string family;
		private readonly float size;
		private Color fontColor;
		private readonly FontStyle style;
		public bool IsFramed = true;
		public Color FrameColor = Color.Black;
		public Fill Fill = new Fill(Color.White);

		public FontSpec(string family, float size, Color color, bool isBold, bool isItalic, bool isUnderline)
		{
			this.family = family;
			this.size = size;
			fontColor = color;
			style = (isBold ? FontStyle.Bold : 0) | (isItalic ? FontStyle.Italic : 0) | (isUnderline ? FontStyle.Underline : 0);
		}

		public Color FontColor { get { return fontColor; } set { fontColor = value; } }

		/// <summary>Draws a text anchored at x/y by the alignments (scaleFactor scales the font).</summary>
		public void Draw(Graphics g, string text, float x, float y, AlignH alignH, AlignV alignV, float scaleFactor)
		{
			using (Font font = new Font(family, Math.Max(1f, size * scaleFactor), style, GraphicsUnit.Point))
			{
				SizeF s = g.MeasureString(text, font);
				float left = alignH == AlignH.Left ? x : (alignH == AlignH.Center ? x - s.Width / 2 : x - s.Width);
				float top = alignV == AlignV.Top ? y : (alignV == AlignV.Center ? y - s.Height / 2 : y - s.Height);
				RectangleF rect = new RectangleF(left, top, s.Width, s.Height);
				Fill.Draw(g, rect);
				if (IsFramed)
					using (Pen pen = new Pen(FrameColor))
						g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
				using (SolidBrush brush = new SolidBrush(fontColor))
					g.DrawString(text, font, brush, left, top);
			}
		}
	}

	public class Legend
	{
		public bool IsVisible = true;
	}

	public class Symbol
	{
		public SymbolType Type;
		public bool IsVisible = true;
		public float Size = 5;

		public Symbol(SymbolType type) { Type = type; IsVisible = type != SymbolType.None; }
	}

	/// <summary>A curve of a pane.</summary>
	public class CurveItem
	{
		public string Label;
		public PointPairList Points;
		public Color Color;
		public Symbol Symbol;
		public bool IsY2Axis;
		public bool IsVisible = true;
		/// <summary>Whether the curve is drawn smoothed.</summary>
		public bool IsAntialias;

		public CurveItem(string label, PointPairList points, Color color, SymbolType symbol)
		{
			Label = label;
			Points = points;
			Color = color;
			Symbol = new Symbol(symbol);
		}

		public virtual void Draw(Graphics g, GraphPane pane)
		{
			if (!IsVisible || Points == null || Points.Count == 0) return;
			Axis yAxis = IsY2Axis ? (Axis)pane.Y2Axis : pane.YAxis;
			PointF[] pts = new PointF[Points.Count];
			for (int i = 0; i < Points.Count; i++)
				pts[i] = new PointF(pane.XAxis.Transform(Points[i].X), yAxis.Transform(Points[i].Y));
			Region oldClip = g.Clip;
			g.SetClip(pane.AxisRect);
			using (Pen pen = new Pen(Color))
			{
				if (pts.Length > 1) g.DrawLines(pen, pts);
				float h = Symbol.Size / 2;
				if (Symbol.IsVisible)
					foreach (PointF p in pts)
						switch (Symbol.Type)
						{
							case SymbolType.Square: g.DrawRectangle(pen, p.X - h, p.Y - h, Symbol.Size, Symbol.Size); break;
							case SymbolType.Circle: g.DrawEllipse(pen, p.X - h, p.Y - h, Symbol.Size, Symbol.Size); break;
							case SymbolType.Diamond: g.DrawPolygon(pen, new[] { new PointF(p.X, p.Y - h), new PointF(p.X + h, p.Y), new PointF(p.X, p.Y + h), new PointF(p.X - h, p.Y) }); break;
							case SymbolType.Triangle: g.DrawPolygon(pen, new[] { new PointF(p.X, p.Y - h), new PointF(p.X + h, p.Y + h), new PointF(p.X - h, p.Y + h) }); break;
						}
			}
			g.Clip = oldClip;
		}
	}

	public class LineItem : CurveItem
	{
		public LineItem(string label, PointPairList points, Color color, SymbolType symbol) : base(label, points, color, symbol) { }
	}

	public class CurveList : CollectionBase
	{
		public CurveItem this[int index] { get { return (CurveItem)List[index]; } }
		public int Add(CurveItem curve) { return List.Add(curve); }
		public void Remove(CurveItem curve) { List.Remove(curve); }
	}

	/// <summary>
	/// An axis: its range (Min/Max, automatic from the curves when MinAuto/MaxAuto), the tic step (automatic
	/// with StepAuto), title, labels and grid. Transform maps values to pixels within the pane's axis rectangle.
	/// </summary>
	public abstract class Axis
	{
		private double min, max = 1, step = 0.1;
		public bool MinAuto = true, MaxAuto = true, StepAuto = true;
		public string Title = string.Empty;
		public bool IsVisible = true;
		public bool IsShowGrid;
		public float GridDashOn = 1, GridDashOff = 5;
		public Color GridColor = Color.Gray;
		public bool IsDotted = true;
		public Color Color = Color.Black;
		public int ScaleMag;
		public bool IsShowArrow;
		public bool IsShowTitle = true;
		public bool IsShowLabels = true;
		public bool IsOppositeTic = true;
		public bool IsMinorOppositeTic = true;
		/// <summary>The distance of the minor tics (0: none).</summary>
		public double MinorStep;
		/// <summary>The decimals of the scale labels (negative: as many as needed).</summary>
		public int NumDec = -1;
		public bool IsTitleInFront;
		public FontSpec TitleFontSpec = new FontSpec("Arial", 10, Color.Black, true, false, false);
		public FontSpec ScaleFontSpec = new FontSpec("Arial", 8, Color.Black, false, false, false);

		// pixel range of the last SetupScaleData
		protected float minPix, maxPix;

		protected Axis(string title)
		{
			Title = title;
			TitleFontSpec.IsFramed = ScaleFontSpec.IsFramed = false;
			TitleFontSpec.Fill.IsFilled = ScaleFontSpec.Fill.IsFilled = false;
		}

		public double Min { get { return min; } set { min = value; MinAuto = false; } }
		public double Max { get { return max; } set { max = value; MaxAuto = false; } }
		public double Step { get { return step; } set { step = value; StepAuto = false; } }

		internal void SetAuto(double newMin, double newMax, bool setMin, bool setMax)
		{
			if (setMin) min = newMin;
			if (setMax) max = newMax;
		}

		internal void SetAutoStep(double newStep) { step = newStep; }

		protected abstract bool IsHorizontal { get; }

		/// <summary>Takes the pixel range of the pane's axis rectangle for the transforms.</summary>
		public void SetupScaleData(GraphPane pane)
		{
			RectangleF r = pane.AxisRect;
			if (IsHorizontal) { minPix = r.Left; maxPix = r.Right; }
			else { minPix = r.Bottom; maxPix = r.Top; }
		}

		public float Transform(double value)
		{
			if (max == min) return minPix;
			return (float)(minPix + (value - min) / (max - min) * (maxPix - minPix));
		}

		public double ReverseTransform(float pixel)
		{
			if (maxPix == minPix) return min;
			return min + (pixel - minPix) / (maxPix - minPix) * (max - min);
		}

		/// <summary>A "nice" step giving about 5 to 10 tics over a range.</summary>
		public static double CalcStepSize(double range, double targetSteps)
		{
			if (range <= 0 || double.IsNaN(range) || double.IsInfinity(range)) return 1;
			double rough = range / targetSteps;
			double mag = Math.Pow(10, Math.Floor(Math.Log10(rough)));
			double norm = rough / mag;
			double nice = norm < 1.5 ? 1 : (norm < 3 ? 2 : (norm < 7 ? 5 : 10));
			return nice * mag;
		}

		internal void Draw(Graphics g, GraphPane pane)
		{
			if (!IsVisible) return;
			SetupScaleData(pane);
			RectangleF r = pane.AxisRect;
			using (Pen pen = new Pen(Color))
			using (Pen gridPen = new Pen(GridColor))
			{
				if (IsDotted) { gridPen.DashStyle = DashStyle.Custom; gridPen.DashPattern = new float[] { Math.Max(0.1f, GridDashOn), Math.Max(0.1f, GridDashOff) }; }
				double first = step > 0 ? Math.Ceiling(Min / step) * step : Min;
				int guard = 0;
				for (double v = first; v <= Max + step * 1e-9 && step > 0 && guard < 1000; v += step, guard++)
				{
					float p = Transform(v);
					string label = NumDec >= 0 ? v.ToString("F" + NumDec, CultureInfo.CurrentCulture) : v.ToString("G6", CultureInfo.CurrentCulture);
					if (IsHorizontal)
					{
						g.DrawLine(pen, p, r.Bottom, p, r.Bottom + 4);
						if (IsShowGrid) g.DrawLine(gridPen, p, r.Top, p, r.Bottom);
						if (IsShowLabels) ScaleFontSpec.Draw(g, label, p, r.Bottom + 5, AlignH.Center, AlignV.Top, 1);
					}
					else
					{
						float x = this is Y2Axis ? r.Right : r.Left;
						g.DrawLine(pen, x - 4, p, x, p);
						if (IsShowGrid) g.DrawLine(gridPen, r.Left, p, r.Right, p);
						if (IsShowLabels) ScaleFontSpec.Draw(g, label, this is Y2Axis ? x + 5 : x - 5, p, this is Y2Axis ? AlignH.Left : AlignH.Right, AlignV.Center, 1);
					}
				}
				if (IsHorizontal)
				{
					g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
					if (IsShowArrow) g.FillPolygon(Brushes.Black, new PointF[] { new PointF(r.Right + 6, r.Bottom), new PointF(r.Right, r.Bottom - 3), new PointF(r.Right, r.Bottom + 3) });
					if (IsShowTitle && !string.IsNullOrEmpty(Title)) TitleFontSpec.Draw(g, Title, (r.Left + r.Right) / 2, r.Bottom + 20, AlignH.Center, AlignV.Top, 1);
				}
				else
				{
					float x = this is Y2Axis ? r.Right : r.Left;
					g.DrawLine(pen, x, r.Top, x, r.Bottom);
					if (IsShowTitle && !string.IsNullOrEmpty(Title))
					{
						// Turned along the axis, read from the bottom (y) or the top (y2), at the outer edge of the pane.
						GraphicsState state = g.Save();
						g.TranslateTransform(this is Y2Axis ? pane.PaneRect.Right - 5 : pane.PaneRect.Left + 5, (r.Top + r.Bottom) / 2);
						g.RotateTransform(this is Y2Axis ? 90 : -90);
						TitleFontSpec.Draw(g, Title, 0, 0, AlignH.Center, AlignV.Top, 1);
						g.Restore(state);
					}
				}
			}
		}
	}

	public class XAxis : Axis
	{
		public XAxis(string title) : base(title) { }
		protected override bool IsHorizontal { get { return true; } }
	}

	public class YAxis : Axis
	{
		public YAxis(string title) : base(title) { }
		protected override bool IsHorizontal { get { return false; } }
	}

	public class Y2Axis : Axis
	{
		public Y2Axis(string title) : base(title) { IsVisible = false; }
		protected override bool IsHorizontal { get { return false; } }
	}

	/// <summary>
	/// A chart: title, x axis, y and y2 axes and curves, drawn into PaneRect. AxisChange computes the
	/// automatic ranges/steps and the axis rectangle; the transforms map between values and pixels.
	/// </summary>
	public class GraphPane
	{
		public RectangleF PaneRect;
		private RectangleF axisRect;
		public string Title;
		public bool IsShowTitle = true;
		public bool IsPaneFramed = true;
		public bool IsFixedHorizontalGap;
		public Color PaneFrameColor = Color.Black;
		public Color AxisFrameColor = Color.Black;
		public Fill PaneFill = new Fill(Color.White);
		public Fill AxisFill = new Fill(Color.White);
		public readonly Legend Legend = new Legend();
		public readonly XAxis XAxis;
		public readonly YAxis YAxis;
		public readonly Y2Axis Y2Axis;
		public readonly CurveList CurveList = new CurveList();
		public FontSpec FontSpec = new FontSpec("Arial", 12, Color.Black, true, false, false);

		public GraphPane(RectangleF paneRect, string title, string xTitle, string yTitle)
		{
			PaneRect = paneRect;
			Title = title;
			XAxis = new XAxis(xTitle);
			YAxis = new YAxis(yTitle);
			Y2Axis = new Y2Axis(string.Empty);
			FontSpec.IsFramed = false;
			FontSpec.Fill.IsFilled = false;
			CalcAxisRect();
		}

		public GraphPane(Rectangle paneRect, string title, string xTitle, string yTitle)
			: this((RectangleF)paneRect, title, xTitle, yTitle)
		{
		}

		public RectangleF AxisRect
		{
			get { return axisRect; }
			set { axisRect = value; }
		}

		public LineItem AddCurve(string label, double[] x, double[] y, Color color, SymbolType symbolType)
		{
			return AddCurve(label, new PointPairList(x, y), color, symbolType);
		}

		public LineItem AddCurve(string label, PointPairList points, Color color, SymbolType symbolType)
		{
			LineItem curve = new LineItem(label, points, color, symbolType);
			CurveList.Add(curve);
			return curve;
		}

		private void CalcAxisRect()
		{
			float left = PaneRect.Left + (YAxis.IsVisible ? 60 : 10);
			float right = PaneRect.Right - (Y2Axis.IsVisible ? 60 : 15);
			float top = PaneRect.Top + (IsShowTitle && !string.IsNullOrEmpty(Title) ? 30 : 10);
			float bottom = PaneRect.Bottom - (XAxis.IsVisible ? 45 : 10);
			axisRect = new RectangleF(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
		}

		/// <summary>Recomputes automatic ranges and steps and the axis rectangle.</summary>
		public void AxisChange(Graphics g)
		{
			double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue, y2Min = double.MaxValue, y2Max = double.MinValue;
			foreach (CurveItem c in CurveList)
			{
				if (c.Points == null) continue;
				foreach (PointPair p in c.Points)
				{
					xMin = Math.Min(xMin, p.X); xMax = Math.Max(xMax, p.X);
					if (c.IsY2Axis) { y2Min = Math.Min(y2Min, p.Y); y2Max = Math.Max(y2Max, p.Y); }
					else { yMin = Math.Min(yMin, p.Y); yMax = Math.Max(yMax, p.Y); }
				}
			}
			AutoScale(XAxis, xMin, xMax);
			AutoScale(YAxis, yMin, yMax);
			AutoScale(Y2Axis, y2Min, y2Max);
			CalcAxisRect();
			XAxis.SetupScaleData(this);
			YAxis.SetupScaleData(this);
			Y2Axis.SetupScaleData(this);
		}

		private static void AutoScale(Axis axis, double min, double max)
		{
			if (min <= max)
			{
				if (min == max) { min -= 1; max += 1; }
				axis.SetAuto(min, max, axis.MinAuto, axis.MaxAuto);
			}
			if (axis.StepAuto)
				axis.SetAutoStep(Axis.CalcStepSize(axis.Max - axis.Min, 7));
		}

		public void Draw(Graphics g)
		{
			PaneFill.Draw(g, PaneRect);
			if (IsPaneFramed)
				using (Pen pen = new Pen(PaneFrameColor))
					g.DrawRectangle(pen, PaneRect.X, PaneRect.Y, PaneRect.Width - 1, PaneRect.Height - 1);
			if (IsShowTitle && !string.IsNullOrEmpty(Title))
				FontSpec.Draw(g, Title, (PaneRect.Left + PaneRect.Right) / 2, PaneRect.Top + 5, AlignH.Center, AlignV.Top, 1);
			AxisFill.Draw(g, axisRect);
			XAxis.Draw(g, this);
			YAxis.Draw(g, this);
			Y2Axis.Draw(g, this);
			foreach (CurveItem c in CurveList)
				c.Draw(g, this);
		}

		/// <summary>Values (x, y, y2) at a pixel.</summary>
		public void ReverseTransform(PointF pt, out double x, out double y, out double y2)
		{
			x = XAxis.ReverseTransform(pt.X);
			y = YAxis.ReverseTransform(pt.Y);
			y2 = Y2Axis.ReverseTransform(pt.Y);
		}

		public void ReverseTransform(Point pt, out double x, out double y, out double y2)
		{
			ReverseTransform((PointF)pt, out x, out y, out y2);
		}

		/// <summary>Pixel of a point given in the coordinates of coordType.</summary>
		public PointF GeneralTransform(PointF pt, CoordType coordType)
		{
			switch (coordType)
			{
				case CoordType.AxisXYScale:
					return new PointF(XAxis.Transform(pt.X), YAxis.Transform(pt.Y));
				case CoordType.AxisXY2Scale:
					return new PointF(XAxis.Transform(pt.X), Y2Axis.Transform(pt.Y));
				case CoordType.AxisFraction:
					return new PointF(axisRect.Left + pt.X * axisRect.Width, axisRect.Top + pt.Y * axisRect.Height);
				default:
					return new PointF(PaneRect.Left + pt.X * PaneRect.Width, PaneRect.Top + pt.Y * PaneRect.Height);
			}
		}
	}
}
