using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.Common.AboutSupport.Scroller
{
    public class StarWarsScroller : UserControl, IScroller
    {
        private DisplayList displayList = null;

        #region Properties

        private int scrollingStep = 1;
        /// <summary>
        /// Gets or sets the amount in pixels to scroll the text each draw cycle.
        /// </summary>
        /// <value>The scrolling step.</value>
        [Bindable(true), Category("Scrolling"), DefaultValue(1), Description("Specifies how many pixels to scroll each step")]
        public int ScrollingStep
        {
            get
            {
                return scrollingStep;
            }
            set
            {
                scrollingStep = value;
                if (scrollingStep > 100 || scrollingStep < 0)
                {
                    scrollingStep = 1;
                }
            }
        }

        private int lineSpacing = 20;
        /// <summary>
        /// Gets or sets the line spacing (the gap between lines in the scroller control).
        /// </summary>
        /// <value>The line spacing.</value>
        [Bindable(true), Category("Scrolling"), DefaultValue(20), Description("Specifies the spacing between each line")]
        public int LineSpacing
        {
            get
            {
                return lineSpacing;
            }
            set
            {
                lineSpacing = value;
                if (lineSpacing < 0)
                    lineSpacing = 0;

                if (lineSpacing > this.Height / 2)
                    lineSpacing = this.Height / 2;
            }
        }

        private int scrollingTime = 50;
        /// <summary>
        /// Gets or sets the scrolling time (how many milliseconds to pause between scrolls).
        /// </summary>
        /// <value>The scrolling time.</value>
        [Bindable(true), Category("Scrolling"), DefaultValue(50), Description("Specifies the scrolling speed of the control")]
        public int ScrollingTime
        {
            get
            {
                return scrollingTime;
            }
            set
            {
                scrollingTime = value;
                if ( timer != null )
                    timer.Interval = value;
            }
        }

        private int topPartSizePercent = 50;
        /// <summary>
        /// Gets or sets the top part size percent, which controls the amount of the text that is displayed 
        /// as a fraction of the control width when warping.
        /// If the text is aligned to the left, then the bottom right hand corner will always display text - the 
        /// closer this value gets to 100% the wider the text will be compressed in the top left hand corner. 
        /// If set to zero then all text will be converted into an upside down triangle.
        /// </summary>
        /// <value>The percentage of the control width each line should be scaled to.</value>
        /// <exception cref="ArgumentException">If not greater than zero and less than 100</exception>
        [Bindable(true), Category("Scrolling"), DefaultValue(50), Description("Specifies the percentage for 'warping'")]
        public int TopPartSizePercent
        {
            get
            {
                return topPartSizePercent;
            }
            set
            {
                if (value >= 0 && value <= 100)
                {
                    topPartSizePercent = value;
                }
                else
                    throw new InvalidEnumArgumentException("The value must be more than zero. and less than 100.");
            }
        }

        private bool warp = true;
        /// <summary>
        /// Gets or sets whether to run this scroller in warping mode.
        /// </summary>
        /// <value><c>true</c> to put this control into warping mode.</value>
        [Bindable(true), Category("Scrolling"), DefaultValue(false), Description("Specifies whether 'warping' is enabled")]
        public bool Warp
        {
            get
            {
                return warp;
            }
            set
            {
                warp = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this control is currently scrolling.
        /// </summary>
        public bool IsScrolling
        {
            get
            {
                return timer.Enabled;
            }
        }
        #endregion

        private int scrollingOffset = 0;
        private IContainer components = null;

        #region UserControl workings
        private Thread worker = null;
        private bool run = true;
        private bool paint = true;
        private System.Windows.Forms.Timer timer = null;
        private bool useTimer = true;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StarWarsScroller"/> class.
        /// </summary>
        public StarWarsScroller()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.DoubleBuffer, true);

            warp = false;
            displayList = new DisplayList();

            if (!useTimer)
            {
                worker = new Thread(new ThreadStart(Worker));
                worker.IsBackground = true;
                worker.Start();
            }
            else
            {
                timer = new System.Windows.Forms.Timer(this.components);
                timer.Interval = scrollingTime;
                timer.Tick += new EventHandler(OnTimerTick);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            //
            // Properly draw the screen when the list is empty.
            //
            if ((this.displayList == null) || (displayList.Count == 0))
                return;

            //
            // Clear the control first.
            //
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush backBrush = new SolidBrush(this.BackColor))
                e.Graphics.FillRectangle(backBrush, this.ClientRectangle);


            //
            // Add the string to a path
            //
            GraphicsPath gp = new GraphicsPath();

            int itemCount = 0;
            int index = (this.displayList.Count - 1);

            foreach (DisplayObject obj in displayList)
            {
                Point pt = new Point((int)((this.ClientSize.Width -
                    e.Graphics.MeasureString(obj.Text, obj.DisplayFont).Width) / 2), (int)(scrollingOffset +
                    this.ClientSize.Height - displayList.GetReversedFontSizeInPoints(index--)));

                if (pt.Y + obj.DisplayFont.Size > 0 && pt.Y < this.Height)
                {
                    gp.AddString(obj.Text, obj.DisplayFont.FontFamily, (int)obj.DisplayFont.Style, obj.DisplayFont.Size, pt,
                        StringFormat.GenericTypographic);
                    itemCount++;
                }
            }

            //
            // reinitilaize the offests if the list is empty
            //
            if (itemCount == 0 && scrollingOffset < 0)
                scrollingOffset = (int)displayList.FontSizeInPoints();

            //
            // Do the warp
            //
            int topPartSize = (int)((this.Width * topPartSizePercent) / 100.0);
            if (warp)
            {
                gp.Warp(new PointF[] { 
                 new PointF((float)((this.Width - topPartSize) / 2), 0.0f),
                 new PointF((float)(this.Width - ((this.Width - topPartSize) / 2)), 0.0f),
                 new PointF(0.0f, (float)this.Height),
                 new PointF((float)this.Width, (float)this.Height)
             },
             new RectangleF(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width,
             this.ClientRectangle.Height), null, WarpMode.Perspective);
            }

            //
            // Draw the path
            //
            using (SolidBrush foreBrush = new SolidBrush(this.ForeColor))
                e.Graphics.FillPath(foreBrush, gp);
            gp.Dispose();

            //
            // Apply a gradient to the screen
            //
            using (Brush gradientBrush = new LinearGradientBrush(new Point(0, 0),
            new Point(0, this.Height), Color.FromArgb(255, this.BackColor), Color.FromArgb(0, this.BackColor)))
            {
                e.Graphics.FillRectangle(gradientBrush, this.ClientRectangle);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Click"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (IsScrolling)
                Pause();
            else
                Continue();
        }

        private void Worker()
        {
            while (run)
            {
                if (paint)
                {
                    TimerTick();
                }

                if ( run )
                    Thread.Sleep(scrollingTime);
            }
        }

        private void TimerTick()
        {
            scrollingOffset -= scrollingStep;
            this.Invalidate();
        }
        
        private void OnTimerTick(object sender, EventArgs e)
        {
            TimerTick();
        }

        /// <summary>
        /// Adds a new text object to the control.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="fontName">Name of the font.</param>
        /// <param name="fontSize">Size of the font.</param>
        /// <param name="fontStyle">The font style (bold, italic etc).</param>
        /// <param name="textColor">Color of the text.</param>
        public void AddDisplayText(string text, string fontName, float fontSize, FontStyle fontStyle, Brush textColor)
        {
            displayList.Add(new DisplayObject(text, fontName, fontSize, fontStyle, textColor), lineSpacing);
        }

        /// <summary>
        /// Adds a new text object to the control.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="font">The font to display using.</param>
        /// <param name="textColor">Color of the text.</param>
        public void AddDisplayText(string text, Font font, Brush textColor)
        {
            displayList.Add(new DisplayObject(text, font, textColor), lineSpacing);
        }

        /// <summary>
        /// Resumes scrolling if paused.
        /// </summary>
        public void Continue()
        {
            if (!useTimer)
                paint = true;
            else
                timer.Start();
        }

        /// <summary>
        /// Pauses the scrolling.
        /// </summary>
        public void Pause()
        {
            Stop();
        }

        /// <summary>
        /// Clears the control of all its items.
        /// </summary>
        public void Clear()
        {
            displayList.Clear();
        }

        /// <summary>
        /// Releases all resources used by this <see cref="T:StarWarsScroller"/>.
        /// </summary>
        public void Close()
        {
            if (!useTimer)
            {
                run = false;
                paint = false;
                worker.Join();
                worker = null;
            }
            else
            {
                Stop();
            }
        }

        /// <summary>
        /// Restarts scrolling and resets the offset start point.
        /// </summary>
        public void Start()
        {
            scrollingOffset = (int)displayList.FontSizeInPoints();
            Continue();
        }

        /// <summary>
        /// Stops scrolling.
        /// </summary>
        public void Stop()
        {
            if (!useTimer)
                paint = false;
            else
                timer.Stop();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // StarWarsScroller
            //
            this.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.Name = "Scroller";
            this.Size = new Size(447, 429);
            this.ResumeLayout(false);

        }
    }
}
