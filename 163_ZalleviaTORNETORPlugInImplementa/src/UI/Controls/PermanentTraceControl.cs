/*
 * Shows a rolling trace of one value over a recent time window. AddValue takes a time-stamped
 * sample, drops samples older than the window and rebuilds the time and value arrays under
 * traceLock. It then runs UpdateTraceControl on the UI thread, which writes the latest value into
 * a label, rescales the Y axis to the data and replaces the single curve. OnPaint draws the graph
 * into an off-screen bitmap below the 32-pixel top panel and copies it onto the control. The X
 * axis is in minutes, with 0 at the newest sample and negative values for older ones.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util;
using Zallevia.Common.Forms.Graph;

using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Trace;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
    /// <summary>
    /// This class provides a user control showing the last traces within the trace range
    /// </summary>
    public class PermanentTraceControl : CmmoBaseUserControl
    {
        // provides a graph control showing the evolution of the trace value
        private GraphPane graphPane;	

        // caching of paint process
        private Bitmap _backBuffer;

        private double currentTraceValue;						// current trace value to be displayed
        /// <summary>
        /// Kept in insertion order; CleanupTraceValues replaces this list with a new instance
        /// rather than removing entries in place.
        /// </summary>
        private ArrayList traceValueCollection;					// Containing PermanentTraceValues
        private TimeSpan traceRange;                            // Time range of window
        /// <summary>
        /// timeValues and traceValues are parallel arrays of equal length, rebuilt from scratch on
        /// every AddValue and handed to the curve in UpdateTraceControl.
        /// </summary>
        private double[] timeValues;							// Time axis for trace window
        private double[] traceValues;							// Trace values
        private readonly object traceLock = new object();		// Guards trace data shared with the UI thread

        /// <summary>
        /// Setting of unit text.
        /// </summary>
        public string UnitText
        {
            set
            {
                labelUnit.Text = value;
                // The value is wrapped in brackets for the axis title, so "%" becomes "[%]".
                graphPane.YAxis.Title = "[" + value + "]";
            }
        }

        private Zallevia.EditorSDK.Forms.Panel panelTop;
        private Zallevia.EditorSDK.Forms.Label labelValue;
        private Zallevia.EditorSDK.Forms.Label labelUnit;
        
        /// <summary>
        /// Setting of time range in seconds.
        /// </summary>
        public int TraceRange
        {
            set
            {
                // The window is kept as a TimeSpan for pruning, while the axis is in minutes; for
                // example, 300 seconds gives XAxis.Min = -5, so the graph spans the last five
                // minutes up to 0.
                traceRange = TimeSpan.FromSeconds(value);
                // minus sign to show trace in previous time
                graphPane.XAxis.Min = (double)-value / 60;
            }
        }

        /// <summary>
        /// Setting of x-step size.
        /// </summary>
        public int TraceGraphStepSize
        {
            set
            {
                graphPane.XAxis.Step = value;
            }
        }

        /// <summary>
        /// Setting of minor x-step size.
        /// </summary>
        public int TraceGraphMinorStepSize
        {
            set
            {
                graphPane.XAxis.MinorStep = value;
            }
        }

        /// <summary>
        /// Setting of help file.
        /// </summary>
        public string HelpFile
        {
            set
            {
                HelpInfo.HelpFile = value;
            }
        }
        
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Constructor of class.
        /// </summary>
        public PermanentTraceControl()
        {			
			// InitializeComponent must run first because the pane is sized from ClientSize (240 x
			// 192 at design time, giving a 240 x 160 pane starting at y = 32 below the top panel),
			// and the TraceRange setter at the end needs graphPane to exist.
			this.InitializeComponent();

            // create new GraphPane
            this.graphPane = new Zallevia.Common.Forms.Graph.GraphPane(
                new System.Drawing.RectangleF(0, 32, this.ClientSize.Width, this.ClientSize.Height-32),
                "Dummy", "[min]", "y");

            // set properties of GraphPane
            this.graphPane.IsShowTitle = false;
            this.graphPane.Legend.IsVisible = false;
            this.graphPane.IsFixedHorizontalGap = false;
            this.graphPane.PaneFrameColor = System.Drawing.SystemColors.Control;
            this.graphPane.PaneFill.Color = System.Drawing.SystemColors.Control;
            this.graphPane.PaneFill.Type = Zallevia.Common.Forms.Graph.FillType.Solid;

            // set x axis
            this.graphPane.XAxis.IsShowGrid = true;
            this.graphPane.XAxis.GridColor = System.Drawing.Color.LightGray;
            this.graphPane.XAxis.IsDotted = false;
            this.graphPane.XAxis.NumDec = 1;
            // The right edge is fixed at 0 because every sample's time value is its age as
            // negative minutes, so the newest sample sits on the right border.
            this.graphPane.XAxis.Max = 0.0;
            this.graphPane.XAxis.MinorStep = 0.25;
            this.graphPane.XAxis.Step = 1;

            // set y axis
            this.graphPane.YAxis.IsShowGrid = true;
            this.graphPane.YAxis.GridColor = System.Drawing.Color.LightGray;
            this.graphPane.YAxis.IsDotted = false;
            this.graphPane.YAxis.IsShowTitle = false;
            this.graphPane.YAxis.NumDec = 1;
            // These Y limits only apply until the first sample arrives; ScaleGraphPane replaces
            // min, max and steps on every update.
            this.graphPane.YAxis.Min = 0.0;
            this.graphPane.YAxis.Max = 100.0;
            this.graphPane.YAxis.Step = 20.0;
            this.graphPane.YAxis.MinorStep = 10.0;

            // trace values
            this.traceValueCollection = new ArrayList();

            // set trace window to 5 seconds
            this.TraceRange = 5;
        }

        /// <summary>
        /// Release resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
                // The back buffer is owned by this control and recreated in OnPaint, so it is
                // released here together with the designer components.
                if (_backBuffer != null)
                {
                    _backBuffer.Dispose();
                    _backBuffer = null;
                }
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// Overrides the base OnPaintBackground method to do nothing.  
        /// This avoids the graphic flicker when erasing the background.
        /// </summary>
        /// <param name="pevent">requesting paint event args</param>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Paint event.
        /// </summary>
        /// <param name="e">paint event args.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // Nothing is drawn while hidden; the empty OnPaintBackground means this method alone
            // paints the whole area.
            if (this.Visible == true)
            {
                // First create the background bitmap
                if ((this.DisplayRectangle.Width > 0) && (this.DisplayRectangle.Height > 0))
                {
                    // The buffer and the pane are recreated whenever the display size changes.
                    if (_backBuffer == null || _backBuffer.Width != this.DisplayRectangle.Width || _backBuffer.Height != this.DisplayRectangle.Height)
                    {
                        // The old bitmap is disposed before replacing it, and the pane rectangle
                        // is recalculated at the same time so the graph always fills the new size
                        // minus the 32-pixel strip used by the top panel.
                        if (_backBuffer != null)
                            _backBuffer.Dispose();
                        _backBuffer = new Bitmap(this.DisplayRectangle.Width, this.DisplayRectangle.Height);
                        this.graphPane.PaneRect = new System.Drawing.RectangleF(0, 32, this.DisplayRectangle.Width, this.DisplayRectangle.Height - 32);
                    }

                    using (Graphics g = Graphics.FromImage(_backBuffer))
                    {
                        g.TranslateTransform(0, 0);

                        // draw the graph pane into the background bitmap
                        this.graphPane.Draw(g);
                    }

                    // draw the top level graphics
                    using (Graphics g = this.CreateGraphics())
                    {
                        // The finished frame is copied in one DrawImage call, which, together with
                        // the skipped background erase, keeps the graph from flickering.
                        g.DrawImage(_backBuffer, 0, 0);
                    }	
                }
                else
                {
                    // With a zero-width or zero-height display area no bitmap can be created, so
                    // the client area is just filled with white.
                    using (Graphics g = this.CreateGraphics())
                    {
                        using (SolidBrush backColor = new SolidBrush(Color.White))
                        {
                            g.FillRectangle(backColor, this.ClientRectangle);
                        }
                    }
                }      
            }
        }

        /// <summary>
        /// Event to show if control is disabled.
        /// </summary>
        private void PermanentTraceControl_EnabledChanged(object sender, System.EventArgs e)
        {
            // The top panel follows the control's enabled state, and the colors are switched
            // before the repaint that UpdateControlColors triggers.
            this.panelTop.Enabled = this.Enabled;
            this.UpdateControlColors();
        }

        /// <summary>
        /// Updates the trace control.
        /// </summary>
        private void UpdateTraceControl()
        {
            // The lock keeps AddValue on another thread from swapping the collection and arrays
            // while the label, scale and curve are rebuilt from them.
            lock (this.traceLock)
            {
                // update current trace value
                labelValue.Text = currentTraceValue.ToString(System.Globalization.CultureInfo.CurrentCulture);

                // scale YAxis of GraphPane
                this.ScaleGraphPane();

                // clear old CurveItems
                this.graphPane.CurveList.Clear();

                // create CurveItem of trace value (red)
                CurveItem curveItem = this.graphPane.AddCurve("Dummy", this.timeValues, this.traceValues, System.Drawing.Color.Red,
                    SymbolType.None);
                curveItem.IsAntialias = true;
                curveItem.Symbol.IsVisible = false;
            }

            // Refresh is called after the lock is released, so the synchronous repaint does not
            // block AddValue.
            this.Refresh();
        }

        /// <summary>
        /// May change the YAxis values.
        /// </summary>
        private void ScaleGraphPane()
        {
            // determine min and max of values
            double minValue = double.MaxValue;
            // Min and max are taken over the whole pruned collection, not only the arrays. The
            // collection always holds at least the sample just added, because that sample's age is
            // zero and it survives pruning whenever the range is positive.
            double maxValue = double.MinValue;
            foreach (PermanentTraceValue traceValue in this.traceValueCollection)
            {
                double currentValue = (double)traceValue.TraceValue;
                if (currentValue < minValue) minValue = currentValue;
                if (currentValue > maxValue) maxValue = currentValue;
            }

            // create preliminary boundaries of YAxis
            double newMax = maxValue + 1;
            // The one-unit margin keeps the curve off the frame and gives a flat trace a usable
            // range; for example, values that are all 42 give an axis from 41 to 43, with a span
            // of 2.
            double newMin = minValue - 1;

            // set max and min to new values
            this.graphPane.YAxis.Min = newMin;
            this.graphPane.YAxis.Max = newMax;

            // calculate difference
            double diffMaxMin = newMax - newMin;

            // The span picks a major step that yields a handful of grid lines, and inner checks
            // choose a finer or coarser minor step. For example, samples from 12 to 30 give 11 to
            // 31 (span 20), so the step is 2 and the minor step 1. Samples from 0 to 140 give -1
            // to 141 (span 142), so the step is 20 and the minor step 4.
            if (diffMaxMin <= 10)
            {
                // diff <= 10
                this.graphPane.YAxis.Step = 1;
                this.graphPane.YAxis.MinorStep = 0.5;
            }
            else if (diffMaxMin <= 20)
            {
                // 10 < diff <= 20
                this.graphPane.YAxis.Step = 2;
                this.graphPane.YAxis.MinorStep = 1;
            }
            else if (diffMaxMin <= 50)
            {
                // 20 < diff <= 50
                this.graphPane.YAxis.Step = 5;

                // set minor step
                if (diffMaxMin <= 35)
                    this.graphPane.YAxis.MinorStep = 1;
                else
                    this.graphPane.YAxis.MinorStep = 2.5;
            }
            else if (diffMaxMin <= 100)
            {
                // 50 < diff <= 100
                this.graphPane.YAxis.Step = 10;

                if (diffMaxMin <= 75)
                    this.graphPane.YAxis.MinorStep = 2;
                else
                    this.graphPane.YAxis.MinorStep = 5;
            }
            else if (diffMaxMin <= 200)
            {
                // 100 < diff <= 200
                this.graphPane.YAxis.Step = 20;

                if (diffMaxMin <= 150)
                    this.graphPane.YAxis.MinorStep = 4;
                else
                    this.graphPane.YAxis.MinorStep = 10;
            }
            else if (diffMaxMin <= 500)
            {
                // 200 < diff <= 500
                this.graphPane.YAxis.Step = 100;

                if (diffMaxMin <= 250)
                    this.graphPane.YAxis.MinorStep = 20;
                else
                    this.graphPane.YAxis.MinorStep = 50;
            }
            else if (diffMaxMin <= 1000)
            {
                // 500 < diff <= 1000
                this.graphPane.YAxis.Step = 200;
                
                if (diffMaxMin <= 500)
                    this.graphPane.YAxis.MinorStep = 50;
                else
                    this.graphPane.YAxis.MinorStep = 100;
            }
            else
            {
                // anything else
                this.graphPane.YAxis.Step = 1000;
                this.graphPane.YAxis.MinorStep = 250;
            }
        }
        
        /// <summary>
        /// Remove entries of ArrayList which are older than traceRange
        /// </summary>
        private void CleanupTraceValues(DateTime currentTime)
        {
            // Ages are measured against the new sample's CreationTime, not the clock. A sample is
            // kept only if it is strictly younger than the window, so with a 5-second range, a
            // sample exactly 5 seconds older is dropped. A sample stamped later than currentTime
            // gets a negative age and is kept.
            ArrayList cleanedTraceValues = new ArrayList();
            foreach (PermanentTraceValue traceValue in this.traceValueCollection)
            {
                TimeSpan currentAge = new TimeSpan(currentTime.Ticks - traceValue.CreationTime.Ticks);
                if (currentAge < this.traceRange)
                {
                    cleanedTraceValues.Add(traceValue);
                }
            }

            this.traceValueCollection = cleanedTraceValues;
        }

        /// <summary>
        /// Update colors according to state of control.
        /// </summary>
        private void UpdateControlColors()
        {
            // Axis frame, X title, both axis lines and both scale fonts switch together between
            // ControlText and GrayText. The curve is recolored only if one has already been added.
            if (this.Enabled == true)
            {
                this.graphPane.AxisFrameColor = SystemColors.ControlText;
                this.graphPane.XAxis.TitleFontSpec.FontColor = SystemColors.ControlText;
                this.graphPane.XAxis.Color = SystemColors.ControlText;
                this.graphPane.XAxis.ScaleFontSpec.FontColor = SystemColors.ControlText;
                this.graphPane.YAxis.Color = SystemColors.ControlText;
                this.graphPane.YAxis.ScaleFontSpec.FontColor = SystemColors.ControlText;

                // update color of curve
                if (this.graphPane.CurveList.Count > 0)
                    this.graphPane.CurveList[0].Color = Color.Red;
            }
            else
            {
                this.graphPane.AxisFrameColor = SystemColors.GrayText;
                this.graphPane.XAxis.TitleFontSpec.FontColor = SystemColors.GrayText;
                this.graphPane.XAxis.Color = SystemColors.GrayText;
                this.graphPane.XAxis.ScaleFontSpec.FontColor = SystemColors.GrayText;
                this.graphPane.YAxis.Color = SystemColors.GrayText;
                this.graphPane.YAxis.ScaleFontSpec.FontColor = SystemColors.GrayText;

                if (this.graphPane.CurveList.Count > 0)
                    this.graphPane.CurveList[0].Color = Color.Gray;
            }

            this.Refresh();
        }

        /// <summary>
        /// Add one permanent trace value to collection and updates the GUI.
        /// </summary>
        /// <param name="value">permanent trace value to add.</param>
        public void AddValue(PermanentTraceValue value)
        {
            // The sample's own CreationTime serves as "now", so all ages are relative to the
            // newest sample. After the lock is released, the GUI update runs on the UI thread,
            // queued with BeginInvoke when AddValue is called from another thread.
            lock (this.traceLock)
            {
                DateTime currentTime = value.CreationTime;
                this.currentTraceValue = (double)value.TraceValue;
                // The value is added before pruning; because its age is zero, it stays in the
                // collection.
                this.traceValueCollection.Add(value);

                // cleanup ArrayList traceValueCollection
                CleanupTraceValues(currentTime);

                // set timeValues
                this.timeValues = new double[this.traceValueCollection.Count];
                for (int i = 0; i < this.traceValueCollection.Count; i++)
                {
                    PermanentTraceValue traceValue = (PermanentTraceValue)this.traceValueCollection[i];
                    // Example: a sample created 90 seconds before the new one has an age of 1.5
                    // minutes and is stored as -1.5; the new sample itself gets 0.
                    TimeSpan age = new TimeSpan(currentTime.Ticks - traceValue.CreationTime.Ticks);
                    // use minus sign to show curves from the past
                    this.timeValues[i] = -age.TotalMinutes;
                }

                // calculate trace values array
                this.traceValues = new double[this.traceValueCollection.Count];
                for (int i = 0; i < this.traceValueCollection.Count; i++)
                {
                    PermanentTraceValue traceValue = (PermanentTraceValue)this.traceValueCollection[i];
                    // TraceValue is cast to double here as in ScaleGraphPane, so both the axis
                    // scaling and the curve use the same numbers.
                    this.traceValues[i] = (double)traceValue.TraceValue;
                }
            }

            // invoke if needed
            if (this.InvokeRequired == true)
                this.BeginInvoke(new MethodInvoker(UpdateTraceControl));
            else
                UpdateTraceControl();
        }

        #region Component Designer generated code
        /// <summary>
        /// The top panel is docked at the top with a height of 32, which is the offset used for the
        /// graph rectangle in the constructor and OnPaint. EnabledChanged is wired here to
        /// PermanentTraceControl_EnabledChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUnit = new Zallevia.EditorSDK.Forms.Label();
            this.labelValue = new Zallevia.EditorSDK.Forms.Label();
            this.panelTop = new Zallevia.EditorSDK.Forms.Panel();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUnit
            // 
            this.labelUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnit.Location = new System.Drawing.Point(208, 8);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(24, 20);
            this.labelUnit.TabIndex = 5;
            this.labelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUnit.TextVarLink = null;
            this.labelUnit.Translate = false;
            // 
            // labelValue
            // 
            this.labelValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValue.Location = new System.Drawing.Point(152, 8);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(52, 20);
            this.labelValue.TabIndex = 4;
            this.labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelValue.TextVarLink = null;
            this.labelValue.Translate = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Control;
            this.panelTop.Controls.Add(this.labelUnit);
            this.panelTop.Controls.Add(this.labelValue);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(240, 32);
            this.panelTop.TabIndex = 6;
            // 
            // PermanentTraceControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelTop);
            this.Name = "PermanentTraceControl";
            this.Size = new System.Drawing.Size(240, 192);
            this.EnabledChanged += new System.EventHandler(this.PermanentTraceControl_EnabledChanged);
            this.panelTop.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
