using System;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.Common.Forms.Graph;
using Zallevia.EditorSDK.Forms.Trace.Model;

namespace Zallevia.EditorSDK.Forms.Trace.View
{
	public class BaseEventArgs : EventArgs
	{
		private readonly double min, max;

		public BaseEventArgs(double min, double max)
		{
			this.min = min;
			this.max = max;
		}

		public double Min { get { return min; } }
		public double Max { get { return max; } }
	}

	public delegate void BaseEventHandler(object sender, BaseEventArgs e);

	public class MouseMovedArgs : EventArgs
	{
		private readonly int mouseX;

		public MouseMovedArgs(int mouseX)
		{
			this.mouseX = mouseX;
		}

		public int MouseX { get { return mouseX; } }
	}

	public delegate void MouseMovedHandler(object sender, MouseMovedArgs e);

	/// <summary>The time base all diagrams of a trace view follow: span, markers, mouse position.</summary>
	internal interface IBase
	{
		ViewStateMachine VsMachine { get; }
		PhysicalUnit BaseUnit { get; }
		double CalcXPos1 { get; set; }
		double CalcXPos2 { get; set; }
		double ActualX { get; set; }
		void setSpan(double minValue, double maxValue);
		void redrawAll();
	}

	/// <summary>Saved defaults of a trace session.</summary>
	[Serializable]
	public class SessionDefaults
	{
	}

	/// <summary>
	/// State of the mouse tools of a trace view: moving the time axis, setting the time markers T1/T2,
	/// where the mouse is, and which values the diagrams show.
	/// </summary>
	public class ViewStateMachine
	{
		public enum OptionMode { None, Moving, SettingTimeMarkerT1, SettingTimeMarkerT2 }

		private OptionMode opMode = OptionMode.None;

		public OptionMode OpMode { get { return opMode; } }
		public bool InsideAxes { get; set; }
		public bool InsideMoveBorder { get; set; }
		public bool IsTimeMarkerT1Set { get; set; }
		public bool IsTimeMarkerT2Set { get; set; }

		public void ActivateMoving() { opMode = OptionMode.Moving; }
		public void DeactivateMoving() { if (opMode == OptionMode.Moving) opMode = OptionMode.None; }
		public void ActivateSettingTimeMarkerT1() { opMode = OptionMode.SettingTimeMarkerT1; }
		public void DeactivateSettingTimeMarkerT1() { if (opMode == OptionMode.SettingTimeMarkerT1) opMode = OptionMode.None; }
		public void ActivateSettingTimeMarkerT2() { opMode = OptionMode.SettingTimeMarkerT2; }
		public void DeactivateSettingTimeMarkerT2() { if (opMode == OptionMode.SettingTimeMarkerT2) opMode = OptionMode.None; }

		/// <summary>The position line of another diagram is drawn while the mouse is not over this diagram's axes.</summary>
		public bool IsPaintVLine(Diagram diagram) { return !InsideAxes; }

		public bool IsShowXValue() { return InsideAxes; }
		public bool IsShowYValue() { return false; }
		public bool IsShowY2Value() { return false; }
		public bool IsShowDeltaValue() { return IsTimeMarkerT1Set || IsTimeMarkerT2Set; }
	}

	/// <summary>Key state without Windows calls (reads the WinForms modifier keys).</summary>
	internal static class NativeMethods
	{
		private const uint VK_SHIFT = 0x10, VK_CONTROL = 0x11, VK_MENU = 0x12;

		/// <summary>0x8000 set while the key (Shift, Control or Alt) is down.</summary>
		internal static short GetAsyncKeyState(uint vKey)
		{
			Keys modifiers = Control.ModifierKeys;
			bool down = (vKey == VK_CONTROL && (modifiers & Keys.Control) != 0)
				|| (vKey == VK_SHIFT && (modifiers & Keys.Shift) != 0)
				|| (vKey == VK_MENU && (modifiers & Keys.Alt) != 0);
			return down ? unchecked((short)0x8000) : (short)0;
		}
	}

	/// <summary>
	/// A diagram of a trace view: a graph pane drawn with an offset into the control (offsetCopyX,
	/// offsetDraw + offsetCopyY), the mouse position in pane coordinates, and zooming of the time axis.
	/// </summary>
	public abstract class Diagram : UserControl
	{
		protected GraphPane diagram;
		internal IBase traceBase;
		protected TraceView traceView;
		protected DataAgent dataAgent;
		protected IEditorServiceProvider serviceProvider;
		protected string xTitleKey;
		protected int offsetDraw;
		protected int offsetCopyX;
		protected int offsetCopyY;
		protected int widthReduction;
		protected int minHeight;
		protected int minWidth;
		protected int idealHeight;
		protected bool isDigital;
		protected bool languageEventDeregistrated = true;
		protected bool allowDrawing = true;
		protected bool requestRenewContent = true;
		protected int externalMouseX = -1;
		protected int xLineOld;
		protected bool isLinePainted;
		protected Point ptsActualMouse;

		protected Diagram(IEditorServiceProvider sp)
		{
			serviceProvider = sp;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public int MinHeight { get { return minHeight; } }
		public int MinWidth { get { return minWidth; } }
		public int IdealHeight { get { return idealHeight; } }
		public GraphPane Pane { get { return diagram; } }

		/// <summary>Draws the pane (sized to the control) and the diagram's own marks.</summary>
		protected void doPaint()
		{
			if (diagram == null || IsDisposed || Width <= 0 || Height <= 0) return;
			diagram.PaneRect = new RectangleF(0, 0, Math.Max(1, Width - widthReduction), Math.Max(1, Height - offsetDraw - offsetCopyY));
			using (Bitmap buffer = new Bitmap(Width, Height))
			{
				using (Graphics g = Graphics.FromImage(buffer))
				{
					g.Clear(BackColor);
					g.TranslateTransform(offsetCopyX, offsetDraw + offsetCopyY);
					diagram.AxisChange(g);
					diagram.Draw(g);
					drawSpecific(g);
				}
				using (Graphics target = CreateGraphics())
					target.DrawImageUnscaled(buffer, 0, 0);
			}
			isLinePainted = false;
		}

		protected abstract void paintDiagram();

		protected virtual void drawSpecific(Graphics g) { }

		protected virtual void paintVLine(int xLineNew) { }

		internal virtual void horizontalZoom(int signum, double transX) { }

		internal virtual void verticalZoom(int signum, bool paintImmediately) { }

		/// <summary>Sets the shown time span (through the time base, which all diagrams follow).</summary>
		protected void SetXAxisSpan(double min, double max)
		{
			if (max <= min) return;
			diagram.XAxis.Min = min;
			diagram.XAxis.Max = max;
			if (traceBase != null) traceBase.setSpan(min, max);
		}

		/// <summary>Draws a reversible line (drawing it again removes it).</summary>
		protected void XorLine(int x1, int y1, int x2, int y2)
		{
			if (!IsHandleCreated) return;
			ControlPaint.DrawReversibleLine(PointToScreen(new Point(x1, y1)), PointToScreen(new Point(x2, y2)), BackColor);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			ptsActualMouse = new Point(e.X - offsetCopyX, e.Y - offsetDraw - offsetCopyY);
			if (diagram != null && traceBase != null)
			{
				RectangleF axis = diagram.AxisRect;
				traceBase.VsMachine.InsideAxes = axis.Contains(ptsActualMouse);
				RectangleF border = RectangleF.Inflate(axis, 0, 20);
				traceBase.VsMachine.InsideMoveBorder = !traceBase.VsMachine.InsideAxes && border.Contains(ptsActualMouse);
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			if (traceBase != null)
			{
				traceBase.VsMachine.InsideAxes = false;
				traceBase.VsMachine.InsideMoveBorder = false;
			}
			base.OnMouseLeave(e);
		}
	}
}
