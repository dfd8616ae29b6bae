/*
 * Draws the shared time axis strip of a trace view and keeps the visible time span (min, max) that
 * other listeners follow. A span change goes through ChangeBase to the custom BaseChanged event;
 * TimeBase_Changed then updates the axis, resizes and positions the horizontal scroll bar, and
 * repaints. The scroll bar, Ctrl+mouse wheel zoom and drag panning each work out a new span and
 * hand it to setSpan, so they all end up on the same event path. Mouse clicks also place the T1
 * and T2 markers, and DrawValues prints the T, Y, Y2 and delta readouts beside the axis.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Zallevia.Common.Forms.Graph;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Forms.Trace.Model;




namespace Zallevia.EditorSDK.Forms.Trace.View
{
	using Key = System.Int32;

	internal class TimeDiagram : Diagram, IBase
	{
		/// <summary>
		/// Windows virtual key code for Control, checked with GetAsyncKeyState during mouse wheel
		/// zooming.
		/// </summary>
		private const uint VK_CONTROL			= 0x11;
		/// <summary>
		/// Scroll bar tick limits; together they span 2,000,000,000 ticks, the same number
		/// BaseBarFactor divides by.
		/// </summary>
		private const int baseBarMinimum		= -1000000000;
		private const int baseBarMaximum		= 1000000000;

		private const string timeMarker1		= "T1";
		private const string timeMarker2		= "T2";

		private const string timeLabel			= "T :"; // Not translated internally, as it does not exist in Transplus.
		private const string yValueLabel		= "Y :";
		private const string y2ValueLabel		= "Y2 :";

		#region Default
		/// <summary>
		/// Size limits copied into the base sizing fields by the constructor.
		/// </summary>
		internal struct Default
		{
			internal static int minHeight = 100;
			internal static int minWidth = 550;
			internal static int idealHeight = 140;
		}
		#endregion

		/// <summary>
		/// Visible time span in the current base unit. Setting either property fires ChangeBase,
		/// but setSpan writes these fields directly so that one event covers both ends.
		/// </summary>
		private double max = 500;
		/// <summary>
		/// Visible width |Max - Min|, stored by TimeBase_Changed so the scroll handler can keep the
		/// width when it shifts the span.
		/// </summary>
		private double shownRange;
		private HScrollBar timeBar;

		private double min = 0;

		/// <summary>
		/// Marker positions in axis (base unit) values, not pixels; changeTimeUnit converts them
		/// when the unit changes.
		/// </summary>
		private double timeCalcPos1;
		private double timeCalcPos2;
		private double scrollPos;

		/// <summary>
		/// isMoving is true while a pan drag is under way; wasMovingActivated records whether
		/// Moving mode was already on before a right-button drag switched it on temporarily.
		/// </summary>
		private bool isMoving;
		private bool wasMovingActivated;

		private PhysicalUnit baseUnit;
		private PhysicalType baseType;

		/// <summary>
		/// Guards against attaching TimeBase_Changed twice, which would handle every span change
		/// twice.
		/// </summary>
		private bool baseCangedEventRegistered;

		public event MethodInvoker redraw;
		public event BaseEventHandler myTimeBaseChanged;
		public event MouseMovedHandler mouseMoved;

		/// <summary>
		/// Cached result of DeltaX; when neither marker is set the getter returns whatever value
		/// was last stored here.
		/// </summary>
		private double deltaT = 0;
		private double actualX = 0;
		private double actualY = 0;
		private double actualY2 = 0;
		/// <summary>
		/// Axis value under the pointer when a drag starts; moveSignal shifts it when it clamps the
		/// span, so later drag steps continue from the clamped position.
		/// </summary>
		private double startx = 0;
		private int yPrecision;
		private int y2Precision;

		private const int axisHeight = 30;

		private ViewStateMachine vsMachine;

		public double Min //Zeitachse anstatt Tracebase
		{
			get { return min; }
			set
			{
				if (min != value)
				{
					min = value;
					ChangeBase(new BaseEventArgs(min, max));
				}
			}
		}

		public double Max
		{
			get { return max; }
			set
			{
				if (max != value)
				{
					max = value;
					ChangeBase(new BaseEventArgs(min, max));
				}
			}
		}

		public double CalcXPos1 //Zeitachse anstatt Tracebase
		{
			get { return timeCalcPos1; }
			set { timeCalcPos1 = value; }
		}

		public double CalcXPos2 //Zeitachse anstatt Tracebase
		{
			get { return timeCalcPos2; }
			set { timeCalcPos2 = value; }
		}

		public double ScrollPos //Zeitachse anstatt Tracebase
		{
			get { return scrollPos; }
			set { scrollPos = value; }
		}


		/// <summary>
		/// With both markers set the delta is T2 - T1 (T1 = 2, T2 = 5 gives 3); with one marker set
		/// it runs from that marker to the current cursor value (T1 = 2, cursor at 4 gives 2).
		/// </summary>
		public double DeltaX
		{
			get
			{
				// Delta T bzgl. T1 und T2 darstellen
				if (vsMachine.IsTimeMarkerT1Set
					&& vsMachine.IsTimeMarkerT2Set)
					deltaT = timeCalcPos2 - timeCalcPos1;
				else if (vsMachine.IsTimeMarkerT1Set
					&& !vsMachine.IsTimeMarkerT2Set)
					deltaT = actualX - timeCalcPos1;
				else if (!vsMachine.IsTimeMarkerT1Set
					&& vsMachine.IsTimeMarkerT2Set)
					deltaT = actualX - timeCalcPos2;

				return deltaT;
			}
		}

		public double ActualX
		{
			get { return actualX; }
			set { actualX = value; }
		}

		public double ActualY
		{
			get { return actualY; }
			set { actualY = value; }
		}

		public int YPrecision
		{
			get { return yPrecision; }
			set { yPrecision = value; }
		}

		public double ActualY2
		{
			get { return actualY2; }
			set { actualY2 = value; }
		}

		public int Y2Precision
		{
			get { return y2Precision; }
			set { y2Precision = value; }
		}

		public int AxisHeight
		{
			get { return axisHeight; }
		}

		public ViewStateMachine VsMachine
		{
			get { return vsMachine; }
		}

		/// <summary>
		/// Replaces the unit without converting min, max or the markers, unlike changeTimeUnit,
		/// then rebuilds the title and broadcasts the unchanged span.
		/// </summary>
		public PhysicalUnit BaseUnit
		{
			get { return baseUnit; }
			set 
			{
				baseUnit = value;

				// Axes edit
				renewAxisTitles();

				// Zoom etc.
				ChangeBase(new BaseEventArgs( Min, Max ));
			}
		}

		public PhysicalType BaseType
		{
			get { return baseType; }
		}

		/// <summary>
		/// traceView must be assigned before the base unit lines and before
		/// registerServiceprovider, because both read or translate through it.
		/// </summary>
		internal TimeDiagram(string controlTitle, string xTitleKey, DataAgent agent, TraceView tview  , IEditorServiceProvider sp) : base(sp)
		{
			this.isDigital = false;

			// The base class routes its calls through traceBase, so this control acts as its own
			// time base.
			traceBase = this;
			traceView = tview;
			vsMachine = new ViewStateMachine();

			// To calculate the proper point on the mouse cursor
			this.offsetDraw = -252;		// The diagram is bigger than the picturebox, so the start has to be
			//  moved for the grid calculation.
			offsetCopyY = 7;
			offsetCopyX = 2;

			widthReduction = 4;

			diagram = new Zallevia.Common.Forms.Graph.GraphPane(new Rectangle(1, 1, 600, 400), controlTitle, string.Empty, string.Empty);

			this.xTitleKey = xTitleKey;

			dataAgent = agent;

			timeBar = new HScrollBar();
			timeBar.Minimum = baseBarMinimum;
			timeBar.Maximum = baseBarMaximum;

			// Size settings
			this.minHeight = TimeDiagram.Default.minHeight;
			this.minWidth = TimeDiagram.Default.minWidth;
			this.idealHeight = TimeDiagram.Default.idealHeight;

			// Adds a two-point white curve with its symbol hidden; this is the only curve this
			// class adds to the pane.
			CurveItem c = diagram.AddCurve(string.Empty, new double[] {2, 3}, new double[] {3, 4}, Color.White, SymbolType.None);
			c.Symbol.IsVisible = false;


            // Starts in the default SI unit of the physical time type.
            baseUnit = traceView.PhysicalSet.TypeSet.Time.DefaultPhysicalUnitSI;
            baseType = traceView.PhysicalSet.TypeSet.Time;
            
			// Attaches this control's own handlers to its public events, so redrawAll and
			// MoveMouse reach these handlers as well as any outside subscribers.
			mouseMoved += new MouseMovedHandler(timeBase_mouseMoved);
			redraw += new MethodInvoker(timeBase_redraw);

		    this.InitializeComponent();
			initializeComponents();
			registerServiceprovider();
		}

		/// <summary>
		/// Clearing languageEventDeregistrated tells Dispose that the LanguageChanged handler has
		/// to be detached.
		/// </summary>
		internal void registerServiceprovider()
		{
			serviceProvider.TransTable.LanguageChanged += new EventHandler(LanguageChanged);
			languageEventDeregistrated = false;

			renewAxisTitles();
			populateContextMenu();
		}

		/// <summary>
		/// Subscribing through the BaseChanged accessor calls TimeBase_Changed at once with the
		/// current span, so the axis and the scroll bar are set up right away.
		/// </summary>
		public void registerBaseChangedEvent()
		{
			if (!baseCangedEventRegistered)
			{
				BaseChanged += new BaseEventHandler(TimeBase_Changed);
				baseCangedEventRegistered = true;
			}
		}

		public void unregisterBaseChangedEvent()
		{
			if (baseCangedEventRegistered)
			{
				BaseChanged -= new BaseEventHandler(TimeBase_Changed);
				baseCangedEventRegistered = false;
			}
		}

		#region IDisposable
		/// <summary>
		/// Menu items are walked over an ArrayList copy, so the live collection is not enumerated
		/// while items are disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!languageEventDeregistrated)
				{
					serviceProvider.TransTable.LanguageChanged -= new EventHandler(LanguageChanged);
					languageEventDeregistrated = true;
				}
			}
			if (this.ContextMenu != null)
			{
				this.ContextMenu.Popup -= new EventHandler(checkContextClick);
				foreach (MenuItem mi in new System.Collections.ArrayList(this.ContextMenu.MenuItems))
					if (mi != null)
					{
						mi.Click -= new EventHandler(changeTimeUnit);
						mi.Dispose();
					}
				this.ContextMenu.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Clears InsideAxes when the pointer enters; until it is set again, OnMouseMove and
		/// MouseDown ignore the pointer.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			VsMachine.InsideAxes = false;
		}

		/// <summary>
		/// Updates the cursor time from the pointer position, and pans if a drag is active in
		/// Moving mode.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			if (traceBase.VsMachine.InsideAxes || traceBase.VsMachine.InsideMoveBorder)
			{
				// calculate axes rect
				diagram.XAxis.SetupScaleData(diagram);

				double xVal;
				double y2Val;
				double yVal;
				diagram.ReverseTransform(new Point(ptsActualMouse.X, ptsActualMouse.Y), out xVal, out yVal, out y2Val);

				traceBase.ActualX = xVal;

				if (traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.Moving
					&& isMoving)
					moveSignal();
			}			
		}

		/// <summary>
		/// Pans by the distance between the drag start value and the value now under the cursor.
		/// The limits are the data range stretched by a fifth on each side: data 0..100 gives
		/// limits -20..120. With the axis at 0..50, startx at 30 and the cursor at 20, the span
		/// moves by +10 to 10..60. If the move would carry max past 120, the span is pinned to
		/// 70..120, or left where it is if it already lies beyond that limit.
		/// </summary>
		private void moveSignal()
		{
			diagram.XAxis.SetupScaleData(diagram);
			diagram.YAxis.SetupScaleData(diagram);
			diagram.Y2Axis.SetupScaleData(diagram);

			double xVal;
			double y2Val;
			double yVal;
			diagram.ReverseTransform(new Point(ptsActualMouse.X, ptsActualMouse.Y), out xVal, out yVal, out y2Val);

			double minLimit = System.Math.Round(dataAgent.XMinValue(traceBase.BaseUnit) - dataAgent.XRangeValueAbs(traceBase.BaseUnit)/5, traceBase.BaseUnit.Precision);
			double maxLimit = System.Math.Round(dataAgent.XMaxValue(traceBase.BaseUnit) + dataAgent.XRangeValueAbs(traceBase.BaseUnit)/5, traceBase.BaseUnit.Precision);
			double min = diagram.XAxis.Min + startx - xVal;
			double max = diagram.XAxis.Max + startx - xVal;

			if (max >= maxLimit && System.Math.Sign(startx - xVal) > 0)
			{
				if (diagram.XAxis.Max > maxLimit)
				{
					min = diagram.XAxis.Min;
					max = diagram.XAxis.Max;
				}
				else
				{
					max = maxLimit;
					min = max - (diagram.XAxis.Max - diagram.XAxis.Min);
				}

				// Re-bases the drag origin against the clamped span, so a reversed drag does not
				// first have to cover the ground lost to the clamp.
				startx = min + xVal - diagram.XAxis.Min;
				
			}
			else if (min <= minLimit && System.Math.Sign(startx - xVal) < 0)
			{
				if (diagram.XAxis.Min < minLimit)
				{
					min = diagram.XAxis.Min;
					max = diagram.XAxis.Max;
				}
				else
				{
					min = minLimit;
					max = min + (diagram.XAxis.Max - diagram.XAxis.Min);
				}

				startx = min + xVal - diagram.XAxis.Min;
			}

			// setSpan is skipped when nothing changed, so a pinned span fires no events.
			if (min != diagram.XAxis.Min || max != diagram.XAxis.Max)
				traceBase.setSpan(min, max);
		}

		#region Private methods
		/// <summary>
		/// Wires paint, wheel, button and focus handlers, then adds the scroll bar as a child
		/// control.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// TimeDiagram
			// 
			this.Name = "TimeDiagram";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeDiagram_Paint);
			this.MouseWheel +=new MouseEventHandler(this.TimeDiagram_MouseWheel);
			this.MouseDown +=new MouseEventHandler(this.TimeDiagram_MouseDown);
			this.MouseUp += new MouseEventHandler(this.TimeDiagram_MouseUp);
			this.LostFocus += new System.EventHandler(this.TimeDiagram_LostFocus);
			// 
			// timeBar
			// 
			this.timeBar.Size = new System.Drawing.Size(300, 12);
			this.timeBar.ValueChanged += new EventHandler(this.timeBar_ValueChanged);
			this.Controls.Add(timeBar);
		}

		/// <summary>
		/// The menu is created empty; checkContextClick fills it each time it pops up.
		/// </summary>
		private void populateContextMenu()
		{
			ContextMenu ctxtMenu = new ContextMenu();

			ctxtMenu.Popup += new System.EventHandler(this.checkContextClick);

			this.ContextMenu = ctxtMenu;
		}

		/// <summary>
		/// Sets the properties of specific components.
		/// </summary>
		private void initializeComponents()
		{
			((GraphPane)diagram).Y2Axis.IsVisible = false;
			((GraphPane)diagram).YAxis.IsVisible = false;
			diagram.IsPaneFramed = false;
			diagram.Legend.IsVisible = false;
			((GraphPane)diagram).XAxis.GridDashOff = 2;
			((GraphPane)diagram).XAxis.GridDashOn = 2;
			((GraphPane)diagram).XAxis.IsShowGrid = true;

			((GraphPane)diagram).XAxis.ScaleMag = 0;
			((GraphPane)diagram).YAxis.ScaleMag = 0;

			((GraphPane)diagram).YAxis.IsShowArrow = false;
			
			((GraphPane)diagram).YAxis.IsShowTitle = false;
			((GraphPane)diagram).Y2Axis.IsShowTitle = false;
			((GraphPane)diagram).Y2Axis.IsShowArrow = false;
			((GraphPane)diagram).Y2Axis.ScaleMag = 0;
			
			((GraphPane)diagram).YAxis.IsOppositeTic = false;
			((GraphPane)diagram).Y2Axis.IsOppositeTic = false;
			((GraphPane)diagram).YAxis.IsMinorOppositeTic = false;
			((GraphPane)diagram).Y2Axis.IsMinorOppositeTic = false;

			((GraphPane)diagram).XAxis.IsShowArrow = true;
			((GraphPane)diagram).XAxis.IsShowLabels = true;
			((GraphPane)diagram).XAxis.IsShowTitle = true;
			((GraphPane)diagram).XAxis.IsTitleInFront = true;
		}

		#endregion
		
		internal void TimeDiagram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			paintDiagram();
		}

		/// <summary>
		/// doPaint runs only while the base allows drawing; the XOR cursor line is drawn again
		/// afterwards because a repaint covers it.
		/// </summary>
		protected override void paintDiagram()
		{
			if (allowDrawing)
				doPaint();
			if (VsMachine.IsPaintVLine(this))
				paintVLine(externalMouseX);
		}

		protected override void drawSpecific(Graphics g)
		{
			drawTimeMarkers(g);

			DrawValues(g, true);
		}

		/// <summary>
		/// Keeps the scroll bar's left edge on the plot area, 45 pixels from the top.
		/// </summary>
		protected override void OnResize(System.EventArgs e)
		{
			base.OnResize (e);
			if (timeBar != null)
				this.timeBar.Location = new System.Drawing.Point((int)diagram.AxisRect.X + this.offsetCopyX, 45);
		}

		/// <summary>
		/// The line is drawn in XOR mode, so drawing it a second time at xLineOld erases it.
		/// isLinePainted stops a second erase, which would draw the line back.
		/// </summary>
		private void unpaintVLine()
		{
			int xPos1 = (int)System.Math.Round(diagram.AxisRect.Y + diagram.AxisRect.Size.Height + offsetDraw + offsetCopyY);
			int xPos2 = xPos1 - 8;

			if (isLinePainted)
			{
				XorLine(xLineOld, xPos2, xLineOld, xPos1);
				isLinePainted = false;
			}
		}

		/// <summary>
		/// Draws an 8-pixel tick that ends at the shifted bottom of the axis, but only while
		/// externalMouseX lies strictly inside the plot area's horizontal extent.
		/// </summary>
		protected override void paintVLine(Int32 xLineNew)
		{
			int xPos1 = (int)System.Math.Round(diagram.AxisRect.Y + diagram.AxisRect.Size.Height + offsetDraw + offsetCopyY);
			int xPos2 = xPos1 - 8;

			if (externalMouseX > diagram.AxisRect.X + this.offsetCopyX)
				if (externalMouseX < diagram.AxisRect.X + diagram.AxisRect.Width + offsetCopyX)
				{
					XorLine(xLineNew, xPos2, xLineNew, xPos1);

					xLineOld = xLineNew;
					isLinePainted = true;
				}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		/// <summary>
		/// withOffset moves the origin into the paint coordinate system used by drawSpecific and
		/// undoes the move at the end. Direct calls from the mouse handlers pass false.
		/// </summary>
		private void DrawValues(Graphics g, bool withOffset)
		{
			if (withOffset)
				g.TranslateTransform(-offsetCopyX, -offsetDraw - offsetCopyY);

			// Top of the readout block; the T, Y and Y2 rows sit at +2, +15 and +28.
			int yDisp = 17;

			using (SolidBrush bgBrush = new SolidBrush(System.Drawing.Color.White))
            {
				// White boxes are filled first, so the new text covers the old readouts instead of
				// writing over them.
				g.FillRectangle(bgBrush, 1, yDisp + 1, 80, 42);
				g.FillRectangle(bgBrush, diagram.AxisRect.X + 320, 43, 130, 17);
			}

			FontStyle fs = FontStyle.Regular;
			using (Font font = new Font("Arial", 11, fs, GraphicsUnit.Pixel))
			using (Brush fontBrush = new SolidBrush(Color.Black))
			{
				StringFormat sf = new StringFormat();

				 sf.Alignment = StringAlignment.Near;
				g.DrawString(traceView.Translate("Trace.DeltaTime"), font, fontBrush, diagram.AxisRect.X + 315, 45, sf);

				g.DrawString(timeLabel, font, fontBrush, 4, yDisp + 2, sf);
				g.DrawString(yValueLabel, font, fontBrush, 4, yDisp + 15, sf);
				g.DrawString(y2ValueLabel, font, fontBrush, 4, yDisp + 28, sf);

				sf.Alignment = StringAlignment.Far;

				if (VsMachine.IsShowDeltaValue())
				{
					// The format string is built from the unit precision: precision 3 gives
					// "{0:f3}", so 1.23456 prints as 1.235 followed by the translated unit name.
					string str = String.Format(CultureInfo.CurrentCulture, "{0:f" + traceBase.BaseUnit.Precision + "}", DeltaX) + " " + traceView.Translate(traceBase.BaseUnit);
					g.DrawString(str, font, fontBrush, (int)System.Math.Round(diagram.AxisRect.X + 430), 45, sf);
				}
				else
				{
					g.DrawString("-- " + traceView.Translate(traceBase.BaseUnit), font, fontBrush, (int)System.Math.Round(diagram.AxisRect.X + 430), 45, sf);
				}

				if (VsMachine.IsShowXValue())
				{
					g.DrawString(String.Format(CultureInfo.CurrentCulture, "{0:F" + traceBase.BaseUnit.Precision + "}", ActualX), font, fontBrush, 80, yDisp + 2, sf);
				}
				else
				{
					g.DrawString("--", font, fontBrush, 80, yDisp + 2, sf);
				}

				if (VsMachine.IsShowYValue())
				{
					g.DrawString(String.Format(CultureInfo.CurrentCulture, "{0:F" + yPrecision + "}", (ActualY)), font, fontBrush, 80, yDisp + 15, sf);
				}
				else
				{
					g.DrawString("--", font, fontBrush, 80, yDisp + 15, sf);
				}

				if (VsMachine.IsShowY2Value())
				{
					g.DrawString(String.Format(CultureInfo.CurrentCulture, "{0:F" + y2Precision + "}", (ActualY2)), font, fontBrush, 80, yDisp + 28, sf);
				}
				else
				{
					g.DrawString("--", font, fontBrush, 80, yDisp + 28, sf);
				}
				// Reverses the translation applied at the top, leaving the Graphics as it was for
				// the rest of the paint.
				if (withOffset)
					g.TranslateTransform(offsetCopyX, offsetDraw + offsetCopyY);
			}
		}

		/// <summary>
		/// Draws a red 2-pixel tick 8 pixels tall at the bottom of the axis, with the label
		/// centered below it. Markers outside the plot area are not drawn.
		/// </summary>
		private void paintTimeMarker(Graphics g, int xMarker, string text)
		{
			int xPos1;
			int xPos2;

			if (xMarker > diagram.AxisRect.X)
				if (xMarker < diagram.AxisRect.X + diagram.AxisRect.Width)
				{
					xPos1 = (int)System.Math.Round(diagram.AxisRect.Y + diagram.AxisRect.Size.Height);
					xPos2 = xPos1 - 8;
		
					using(Pen linePen = new Pen(Color.Red, 2))
					{
						g.DrawLine(linePen, xMarker, xPos2, xMarker, xPos1);
					}

					FontSpec fs = new FontSpec("Arial", 9, Color.Red, false, false, false);
					fs.IsFramed = false;
					fs.Fill.IsFilled = false;
					fs.Draw(g, text, xMarker, xPos1, AlignH.Center, AlignV.Top, 1);
				}
		}

		private void drawTimeMarkers(Graphics g)
		{
			if (VsMachine.IsTimeMarkerT1Set)
			{
				// Converts the marker's axis value to a pixel X; the cast truncates toward zero.
				int xMarker1 = (int)diagram.GeneralTransform(new PointF((float)CalcXPos1, 0), CoordType.AxisXYScale).X;
				paintTimeMarker(g, xMarker1, timeMarker1);
			}
			if (VsMachine.IsTimeMarkerT2Set)
			{
				int xMarker2 = (int)diagram.GeneralTransform(new PointF((float)CalcXPos2, 0), CoordType.AxisXYScale).X;
				paintTimeMarker(g, xMarker2, timeMarker2);
			}
		}

		private void timeBase_redraw()
		{
			paintDiagram();
		}
		
		/// <summary>
		/// Left empty, so vertical zoom requests do nothing on the time axis.
		/// </summary>
		internal override void verticalZoom(int signum, bool paintImmediately)
		{
		}

		/// <summary>
		/// Zoom out (signum &lt; 0) widens the span by 10% on each side: 0..100 becomes -10..110.
		/// Zoom in shrinks the span by a factor of 1.2 about its center: -10..110 (width 120) goes
		/// back to 0..100. So one zoom in undoes one zoom out. transX shifts both ends.
		/// </summary>
		internal override void horizontalZoom(int signum, double transX)
		{
			double winLen = diagram.XAxis.Max - diagram.XAxis.Min;
			double txMin, txMax;
			if(signum < 0)
			{
				txMin = diagram.XAxis.Min - 0.1 * winLen + transX;
				txMax = diagram.XAxis.Max + 0.1 * winLen + transX;
			}
			else
			{
				txMax = diagram.XAxis.Max - 0.5*winLen + 0.5 * (winLen)/1.2 + transX;
				txMin = diagram.XAxis.Min + 0.5*winLen - 0.5 * (winLen)/1.2 + transX;
			}

			SetXAxisSpan(txMin, txMax);

			if (requestRenewContent)
				paintDiagram();
		}

		/// <summary>
		/// Raises the redraw event, which reaches timeBase_redraw and any outside subscribers.
		/// </summary>
		public void redrawAll()
		{
			if (redraw != null)
				redraw();
		}

		/// <summary>
		/// Draws the readouts without the paint offset, straight onto a fresh Graphics for this
		/// control.
		/// </summary>
		public void redrawValues()
		{
			Graphics g = this.CreateGraphics();
			DrawValues(g, false);
		}

		/// <summary>
		/// Each new subscriber is called at once with the current span, so it starts in sync
		/// without waiting for the next change.
		/// </summary>
		public event BaseEventHandler BaseChanged
		{
			add
			{
				myTimeBaseChanged += value;
				value(this, new BaseEventArgs(min, max));
			}
			remove
			{
				myTimeBaseChanged -= value;
			}
		}

		public void setMouseX(int x)
		{
			MoveMouse(new MouseMovedArgs(x));
		}

		/// <summary>
		/// Counts as a change only when an end moves by more than 0.1% of the new width. For a new
		/// span 0..100 the tolerance is 0.1, so a current span 0.05..100 is kept and no event
		/// fires.
		/// </summary>
		public void setSpan(double minValue, double maxValue)
		{
			if (max <= maxValue - 0.001 * (maxValue - minValue) || max >= maxValue + 0.001 * (maxValue - minValue) ||
				min <= minValue - 0.001 * (maxValue - minValue) || min >= minValue + 0.001 * (maxValue - minValue))
			{
				max = maxValue;
				min = minValue;
                ChangeBase(new BaseEventArgs(minValue, maxValue));
			}
		}

		public void MoveMouse(MouseMovedArgs e)
		{
			if (mouseMoved != null)
				mouseMoved(this, e);
		}

		public void ChangeBase(BaseEventArgs e)
		{
			if (myTimeBaseChanged != null)
				myTimeBaseChanged(this, e);
		}


		#region Event-Handling
		/// <summary>
		/// The high bit 0x8000 from GetAsyncKeyState means Control is held. The two negations make
		/// the zoom direction equal to the sign of the wheel delta: a forward roll zooms in and a
		/// backward roll zooms out. Wheel zoom is ignored in Moving mode.
		/// </summary>
		private void TimeDiagram_MouseWheel(object sender, MouseEventArgs e)
		{
			if ( ((NativeMethods.GetAsyncKeyState(VK_CONTROL) & 0x8000) == 0x8000)
				&& traceBase.VsMachine.OpMode != ViewStateMachine.OptionMode.Moving)
			{
				int signum = -System.Math.Sign(e.Delta);
				double xVal = 0;

				horizontalZoom(-signum, xVal);
			}
		}

		/// <summary>
		/// A left click in a marker-setting mode stores the clicked axis value as T1 or T2 and
		/// leaves that mode. Only the X value is used, so the point's Y is fixed at 1. After that,
		/// a left click in Moving mode starts a drag, and a right click starts a drag by switching
		/// Moving mode on temporarily.
		/// </summary>
		private void TimeDiagram_MouseDown(object sender, MouseEventArgs e)
		{
			Point pt = new Point(e.X, e.Y);

			if (traceBase.VsMachine.InsideAxes && (e.Button == System.Windows.Forms.MouseButtons.Left))
			{
		
				if (traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.SettingTimeMarkerT1)
				{
					diagram.XAxis.SetupScaleData(diagram);
					diagram.YAxis.SetupScaleData(diagram);
					diagram.Y2Axis.SetupScaleData(diagram);
					double xVal, y2Val, yVal;
					diagram.ReverseTransform(new Point(pt.X, 1), out xVal, out y2Val, out yVal);

					traceBase.CalcXPos1 = xVal;
					traceBase.VsMachine.IsTimeMarkerT1Set = true;

					traceBase.VsMachine.DeactivateSettingTimeMarkerT1();
					traceBase.redrawAll();
				}
				if (traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.SettingTimeMarkerT2)
				{
					diagram.XAxis.SetupScaleData(diagram);
					diagram.YAxis.SetupScaleData(diagram);
					diagram.Y2Axis.SetupScaleData(diagram);
					double xVal, y2Val, yVal;
					diagram.ReverseTransform(new Point(pt.X, 1), out xVal, out y2Val, out yVal);

					traceBase.CalcXPos2 = xVal;
					traceBase.VsMachine.IsTimeMarkerT2Set = true;

					traceBase.VsMachine.DeactivateSettingTimeMarkerT2();
					traceBase.redrawAll();
				}
			}

			if (traceBase.VsMachine.InsideAxes || traceBase.VsMachine.InsideMoveBorder)
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Left)
				{
					if (traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.Moving)
					{
						diagram.XAxis.SetupScaleData(diagram);
						diagram.YAxis.SetupScaleData(diagram);
						diagram.Y2Axis.SetupScaleData(diagram);

						double xVal;
						double y2Val;
						double yVal;
						diagram.ReverseTransform(new Point(pt.X, pt.Y), out xVal, out yVal, out y2Val);

						startx = xVal;
						isMoving = true;
					}
				}
				else if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					diagram.XAxis.SetupScaleData(diagram);
					diagram.YAxis.SetupScaleData(diagram);
					diagram.Y2Axis.SetupScaleData(diagram);

					double xVal;
					double y2Val;
					double yVal;
					diagram.ReverseTransform(new Point(pt.X, pt.Y), out xVal, out yVal, out y2Val);

					startx = xVal;

					// Remembers whether Moving mode was on already, so MouseUp only switches off
					// what this click switched on.
					wasMovingActivated = traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.Moving;
					traceBase.VsMachine.ActivateMoving();

					isMoving = true;
				}
			}
		}

		/// <summary>
		/// A right release switches Moving mode off only if the matching press had turned it on;
		/// either button release ends the drag.
		/// </summary>
		private void TimeDiagram_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (traceBase.VsMachine.OpMode == ViewStateMachine.OptionMode.Moving)
					isMoving = false;
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				if (!wasMovingActivated)
					traceBase.VsMachine.DeactivateMoving();
				isMoving = false;
			}
		}

		/// <summary>
		/// Step is set to MaxValue before the new limits and StepAuto is then turned on, so
		/// AxisChange works out fresh tick steps for the new span.
		/// </summary>
		private void TimeBase_Changed(object sender, BaseEventArgs e)
		{
			diagram.XAxis.Step = Double.MaxValue;
			diagram.XAxis.Min = e.Min;
			diagram.XAxis.Max = e.Max;
			diagram.XAxis.StepAuto = true;
			diagram.AxisChange(this.CreateGraphics());

			shownRange = System.Math.Abs(Max - Min);

			// With data 0..100 the factor is 2e9/141, about 14184397; a shown width of 50 gives a
			// large change of about 709219858 and a small change of a tenth of that, at least 1.
			int largeChange = BaseBarLargeChange(shownRange);
			int smallChange = (int)System.Math.Round(largeChange / 10.0);
			if (smallChange < 1)
				smallChange = 1;

			if (shownRange <= 0 || smallChange <= 0 || largeChange <= 0)
				timeBar.Enabled = false;
			else
			{
				timeBar.Enabled = true;
				timeBar.SmallChange = smallChange;
				timeBar.LargeChange = largeChange + 1;

				// Sets the thumb to the distance of Min from the data center, in ticks: center 50
				// and Min 10 give about -567375887, clamped to the bar limits.
				SetBaseBarValue(Min - BaseBalancePointOffset());
			}
			this.paintDiagram();
		}

		private void TimeDiagram_LostFocus(object sender, EventArgs e)
		{
			this.paintDiagram();
		}

		/// <summary>
		/// EventHandler on each mouse move
		/// </summary> 
		private void timeBase_mouseMoved(object sender, MouseMovedArgs e)
		{
			unpaintVLine();

			externalMouseX = e.MouseX + offsetCopyX;
			if (VsMachine.IsPaintVLine(this))
				paintVLine(externalMouseX);

			Graphics g = this.CreateGraphics();
			DrawValues(g, false);
		}

		/// <summary>
		/// Maps the thumb value back to a start time and keeps the current width. When
		/// TimeBase_Changed itself set the value from Min, the mapped start usually equals min at
		/// precision + 2 decimals, so no new span is issued. Otherwise the span is shifted, not
		/// shrunk, to stay inside the same stretched limits that moveSignal uses.
		/// </summary>
		private void timeBar_ValueChanged(object sender, System.EventArgs e)
		{
			double minValue = BaseBarPosition();
			double maxValue = minValue + shownRange;

			double minLimit = System.Math.Round(dataAgent.XMinValue(traceBase.BaseUnit) - dataAgent.XRangeValueAbs(traceBase.BaseUnit)/5, traceBase.BaseUnit.Precision);
			double maxLimit = System.Math.Round(dataAgent.XMaxValue(traceBase.BaseUnit) + dataAgent.XRangeValueAbs(traceBase.BaseUnit)/5, traceBase.BaseUnit.Precision);

            if (System.Math.Round(min, baseUnit.Precision + 2) != System.Math.Round(minValue, baseUnit.Precision + 2))
			{
				if (minValue < minLimit)
				{
					minValue = minLimit;
					maxValue = minValue + shownRange;
				}
				if (maxValue > maxLimit)
				{
					maxValue = maxLimit;
					minValue = maxValue - shownRange;
				}

				setSpan(minValue, maxValue);
			}
		}

		#endregion

		#region Utilites
		/// <summary>
		/// Ticks that match the visible width; ScrollBar.LargeChange also sets the thumb size.
		/// </summary>
		private int BaseBarLargeChange(double shownRange)
		{
			return (int)System.Math.Round(shownRange * BaseBarFactor());
		}

		/// <summary>
		/// Inverse of SetBaseBarValue: ticks divided by the factor, plus the data center.
		/// </summary>
		private double BaseBarPosition()
		{
			return timeBar.Value / BaseBarFactor() + BaseBalancePointOffset();
		}

		private void SetBaseBarValue(double pos)
		{
			int value = (int)System.Math.Round(pos * BaseBarFactor());
			if (value < timeBar.Minimum)
				value = timeBar.Minimum;
			if (value > timeBar.Maximum)
				value = timeBar.Maximum;
			timeBar.Value = value;
		}

		/// <summary>
		/// Maps 1.41 times the data range onto the bar's full 2e9 ticks, so a span can scroll
		/// somewhat past the data on either side.
		/// </summary>
		private double BaseBarFactor()
		{
			double range = 1.41 * dataAgent.XRangeValueAbs(this.BaseUnit);
			return 2000000000 / range;
		}

		/// <summary>
		/// Center of the data range rounded to the unit precision; the scroll bar value 0 stands
		/// for this time.
		/// </summary>
		private double BaseBalancePointOffset()
		{
			return System.Math.Round((dataAgent.XMaxValue(this.BaseUnit) + dataAgent.XMinValue(this.BaseUnit)) / 2, baseUnit.Precision);
		}

		private void LanguageChanged(object sender, System.EventArgs e)
		{
			renewAxisTitles();
			paintDiagram();
		}

		/// <summary>
		/// Produces the title in the form "&lt;translated key&gt; [&lt;translated unit&gt;]".
		/// </summary>
		private void renewAxisTitles()
		{
			this.diagram.XAxis.Title = traceView.Translate(this.xTitleKey) + " [" + traceView.Translate(baseUnit) + "]";
		}

		/// <summary>
		/// Rebuilds the menu at every popup. Unit choices appear only when the pointer is left of
		/// the plot area, so a popup elsewhere shows an empty menu. Units whose translated name is
		/// null or empty are left out.
		/// </summary>
		private void checkContextClick(object sender, System.EventArgs e)
		{
			ContextMenu mnu = sender as ContextMenu;

			if (mnu != null)
			{
				// Release everything first
				foreach (MenuItem mi in new System.Collections.ArrayList(mnu.MenuItems))
					if (mi != null)
					{
						mi.Click -= new EventHandler(changeTimeUnit);
						mi.Dispose();
					}

				mnu.MenuItems.Clear();
				string strM;

				if (ptsActualMouse.X < diagram.AxisRect.X)
				{
					foreach (PhysicalUnit phy in baseType.PhysicalUnits)
					{
						strM = traceView.Translate(phy);
						if (strM != null && strM.Length > 0)
							mnu.MenuItems.Add(new MenuItem(traceView.Translate(phy), new EventHandler(changeTimeUnit)));
					}
				}

				traceBase.redrawAll();
			}
		}

		/// <summary>
		/// Finds the first unit whose translated name matches the clicked item; if none matches,
		/// nothing changes. Each value is taken back to the base quantity with (v - oldOffset) /
		/// oldScale and then into the new unit: with old scale 1, new scale 1000 and zero offsets,
		/// a span of 0.5..2 becomes 500..2000, and the markers move the same way.
		/// </summary>
		private void changeTimeUnit(object sender, System.EventArgs e)
		{
			MenuItem menu = (MenuItem)sender;
			double oldOffset;
			double oldScale;
		
			double newMin;
			double newMax;
			foreach (PhysicalUnit pUnit in traceView.PhysicalSet.UnitSet.UnitTable.Values)
			{
				if (traceView.Translate(pUnit) == menu.Text)
				{
					oldOffset = baseUnit.Offset;
					oldScale = baseUnit.Scale;
					newMin = ((diagram.XAxis.Min - oldOffset) / oldScale) * pUnit.Scale + pUnit.Offset;
					newMax = ((diagram.XAxis.Max - oldOffset) / oldScale) * pUnit.Scale + pUnit.Offset;

					traceBase.CalcXPos1 = (((traceBase.CalcXPos1 - oldOffset) / oldScale) * pUnit.Scale) + pUnit.Offset;
					traceBase.CalcXPos2 = (((traceBase.CalcXPos2 - oldOffset) / oldScale) * pUnit.Scale) + pUnit.Offset;
					
					// Sets the field rather than the BaseUnit property, so the converted span goes
					// out through setSpan alone and not as an extra unchanged-span event.
					baseUnit = pUnit;

					setSpan(newMin, newMax);
					renewAxisTitles();

					this.paintDiagram();

					break;
				}
			}
		}

		#endregion
	}
}
