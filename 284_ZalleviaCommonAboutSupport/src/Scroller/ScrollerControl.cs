using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Zallevia.Common.AboutSupport.Scroller
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ScrollerControl))]
    [Designer(typeof(ScrollerControlDesigner))]
	internal class ScrollerControl : UserControl, IScroller
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmeScrolling;

		private int scrollingTime = 100;
		private int lineSpacing = 20;
		private int scrollingStep = 1;

		private int xMargin = 30;
		private int yMargin = 20;
		private int yOffset = 0;

        private Bitmap backgroundImage = null;

		/// <summary>
		/// container for the control's drawable objects
		/// </summary>
		private DisplayList displayObject = new DisplayList();

		/// <summary>
		/// memory canvas to draw on then expose ...
		/// </summary>
		private Bitmap tempDrawing = new Bitmap(15, 15);

		/// <summary>
		/// are we in the display 'virgin' phase at the start of the show ?
		/// </summary>
		private bool virgin = true;
		
		/// <summary>
		/// the number of millis to stick on screen before scrolling starts
		/// </summary>
		private int virginTimeout = 1000;
		
		/// <summary>
		/// are the direct add routines to redraw the canvas when something is added ?
		/// </summary>
		private bool test = false;

		#region other helper routines
		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollerControl"/> class.
		/// </summary>
		public ScrollerControl() : base()
		{
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();

            this.TabStop = false;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				if (tempDrawing != null)
					tempDrawing.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmeScrolling = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // tmeScrolling
            //
            this.tmeScrolling.Tick += new System.EventHandler(this.tmeScrolling_Tick);
            //
            // ctlScrollAbout
            //
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ScrollAbout";
            this.VisibleChanged += new System.EventHandler(this.ctlScrollAbout_VisibleChanged);
            Load += new System.EventHandler(this.ScrollAbout_Load);
            this.Click += new System.EventHandler(this.ctlScrollAbout_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ScrollAbout_Paint);
            this.SizeChanged += new System.EventHandler(this.ScrollAbout_SizeChanged);

            this.ResumeLayout(false);
		}
		#endregion

		#region IScroller Members

		#region Properties
		/// <summary>
		/// Gets or sets a value indicating whether this control is in 'warping' mode.
		/// </summary>
		/// <value><c>true</c> if warping.</value>
		[Bindable(true), Category("Scrolling"), DefaultValue(true), Description("Specifies whether 'warping' is enabled ... unused here")]
		public bool Warp
		{
			get
			{
				return false;
			}

			set
			{
				// 'Warp' not supported in here, for design compatibility only
			}
		}

		/// <summary>
		/// Gets whether this control is scrolling.
		/// </summary>
		public bool IsScrolling
		{
			get
			{
				return tmeScrolling.Enabled;
			}

		}

		/// <summary>
		/// Gets or sets the scrolling time.
		/// </summary>
		/// <value>The length of time, in milliseconds, between each subsequent scrolling step.</value>
		[Bindable(true), Category("Scrolling"), DefaultValue(100), Description("Specifies the scrolling speed of the control")]
		public int ScrollingTime
		{
			get
			{
				return scrollingTime;
			}

			set
			{
				scrollingTime = value;
				if (scrollingTime > 2000 || scrollingTime < 10)
				{
					scrollingTime = 100;
				}

				// force the timer to restart if already on
				bool wasEnabled =  tmeScrolling.Enabled;
				tmeScrolling.Enabled = false;
				tmeScrolling.Interval = scrollingTime;
				tmeScrolling.Enabled = wasEnabled;
			}
		}

		/// <summary>
		/// Gets or sets the top part size percentage when business in 'warping' mode.
		/// </summary>
		/// <value>The percentage (%).</value>
		[Bindable(true), Category("Scrolling"), DefaultValue(100), Description("Specifies the percentage for 'warping' ... unused here")]
		public int TopPartSizePercent
		{
			get
			{
				// *not* supported in here, only there for compatibility with the
				// standard scroll control so that we can visually drag and drop
				// it in in using the same designer sheets
				return 100;
			}

			set
			{
				// 'Warp' not supported in here, for design compatibility only
			}
		}

		/// <summary>
		/// Gets or sets the scrolling step size (how many pixels to shift the control content by each iteration).
		/// </summary>
		/// <value>The pixel width to step by.</value>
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

        /// <summary>
        /// Gets or sets the left and right X margins of the display, so that content can be 
        /// positioned so it can not tight against the edge of the control.
        /// </summary>
        /// <value>The x margin.</value>
        [Bindable(true), Category("Margin"), DefaultValue(0), Description("Specifies the X Margin of the displayed text and images")]
        public int XMargin
        {
            get
            {
                return xMargin;
            }
            set
            {
                xMargin = value;
                if (xMargin > this.Width / 2)
                    xMargin = this.Width / 2;
                else if (xMargin < 2)
                    xMargin = 2;

                DimensionCaculate();
            }
        }

        /// <summary>
        /// Gets or sets the top and bottom Y margins of the display, so that content can be 
        /// positioned so it can not tight against the edge of the control.
        /// </summary>
        /// <value>The y margin.</value>
        [Bindable(true), Category("Margin"), DefaultValue(0), Description("Specifies the Y Margin of the displayed text and images")]
        public int YMargin
        {
            get
            {
                return yMargin;
            }
            set
            {
                yMargin = value;
                if (yMargin > this.Height / 2)
                    yMargin = this.Height / 2;
                else if (yMargin < 2)
                    yMargin = 2;

                DimensionCaculate();
            }
        }

		/// <summary>
		/// Gets or sets the line spacing.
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

		/// <summary>
		/// Gets or sets the Y offset.
		/// </summary>
		/// <value>The Y offset.</value>
		[Bindable(true), Category("Misc"), DefaultValue(100), Description("Specifies how many pixels from the top the first item is initially displayed at")]
		public int YOffset
		{
			get
			{
				return yOffset;
			}

			set
			{
				yOffset = value;
				if (yOffset < 0)
					yOffset = 0;
				else if (yOffset > tempDrawing.Height)
					yOffset = tempDrawing.Height;

				// work out the new position of all the objects
				int yPos = yOffset;
				for (int i = 0; i < displayObject.Count; i++)
				{
					displayObject[i].DisplayYOffset = yPos;
					yPos += displayObject[i].DisplayHeight + lineSpacing;
				}
			}
		}

        /// <summary>
        /// Gets or sets the display items.
        /// </summary>
        /// <value>The display items.</value>
        public DisplayList DisplayItems
        {
            get
            {
                return displayObject;
            }
            set
            {
                displayObject = value;
            }
        }

		/// <summary>
		/// Gets or sets the background image which is displayed <I>behind</I> the text on screen
		/// </summary>
		/// <value>The background image.</value>
        [Bindable(true), Category("Misc"), DefaultValue(null), Description("Specifies the image to be displayed behind the scrolling text and images")]
		public Bitmap BackgroundImage
		{
			get
			{
				return backgroundImage;
			}

			set
			{
				backgroundImage = value;
			}
		}
		#endregion



        /// <summary>
        /// Initializes the scrolling view.
        /// </summary>
        public void InitScrollingView()
        {
            DimensionCaculate();
        }

        /// <summary>
        /// Starts the scrolling.
        /// </summary>
		public void StartScrolling()
		{
			// draw the first bitmap
			BuildScrollingBitMap();
			Draw_ScrollingBitMap();

			// kick off the timer
			tmeScrolling.Enabled = true;
		}

		/// <summary>
		/// Stops the scrolling.
		/// </summary>
		public void StopScrolling()
		{
			tmeScrolling.Enabled = false;
		}

		/// <summary>
		/// Resets the list of displayable objects.
		/// </summary>
		public void ResetDisplayList()
		{
			// reset list
			displayObject.Clear();
			
            // draw the first bitmap
			BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new text object to the control.
		/// </summary>
		/// <param name="text">The text to display.</param>
		/// <param name="font">The font to display it in.</param>
		/// <param name="textColor">Color of the text.</param>
		public void AddDisplayText(string text, Font font, Brush textColor)
		{
			displayObject.Add(new DisplayObject(text, font, textColor), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new text object to the control.
		/// </summary>
		/// <param name="text">The text to display.</param>
		/// <param name="font">The font to display it in.</param>
		/// <param name="textColor">Color of the text.</param>
		/// <param name="hAlign">The horizontal alignment of the text.</param>
		public void AddDisplayText(string text, Font font, Brush textColor, HorizontalAlignment hAlign)
		{
			displayObject.Add(new DisplayObject(text, font, textColor, hAlign), lineSpacing);
			if (test)
				BuildScrollingBitMap();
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
			displayObject.Add(new DisplayObject(text, fontName, fontSize, fontStyle, textColor), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new text object to the control.
		/// </summary>
		/// <param name="text">The text to display.</param>
		/// <param name="fontName">Name of the font.</param>
		/// <param name="fontSize">Size of the font.</param>
		/// <param name="fontStyle">The font style (bold, italic etc).</param>
		/// <param name="textColor">Color of the text.</param>
		/// <param name="hAlign">The horizontal alignment of the text.</param>
		public void AddDisplayText(string text, string fontName, float fontSize, FontStyle fontStyle, Brush textColor, HorizontalAlignment hAlign)
		{
			displayObject.Add(new DisplayObject(text, fontName, fontSize, fontStyle, textColor, hAlign), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new bitmap object to the control.
		/// </summary>
		/// <param name="fileName">Filename of the file to display.</param>
		/// <param name="bmpHeight">Height of the bmp.</param>
		public void AddDisplayBitmap(string fileName, int bmpHeight)
		{
			displayObject.Add(new DisplayObject(fileName, bmpHeight), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new bitmap object to the control.
		/// </summary>
		/// <param name="bmp">The bitmap to display.</param>
		public void AddDisplayBitmap(Bitmap bmp)
		{
			displayObject.Add(new DisplayObject(bmp), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		/// <summary>
		/// Adds a new bitmap object to the control.
		/// </summary>
		/// <param name="bmp">The bitmap object to add.</param>
		/// <param name="hAlign">The horizontal alignment.</param>
		public void AddDisplayBitmap(Bitmap bmp, HorizontalAlignment hAlign)
		{
			displayObject.Add(new DisplayObject(bmp, hAlign), lineSpacing);
			if (test)
				BuildScrollingBitMap();
		}

		#endregion

		#region Helper functions
		private void DimensionCaculate()
		{
			// disable the timer while we are updating
			bool wasEnabled = tmeScrolling.Enabled;
            tmeScrolling.Enabled = false;

			yOffset = 0;

			if (tempDrawing != null)
				tempDrawing.Dispose();

            tempDrawing = new Bitmap(Math.Max(1, this.Width - 2 * xMargin), Math.Max(1, this.Height - 2 * yMargin), PixelFormat.Format24bppRgb);
			tmeScrolling.Enabled = wasEnabled;
		}

		private void BuildScrollingBitMap()
		{
			Graphics graphics = Graphics.FromImage(tempDrawing);
			graphics.Clear(BackColor);

			// draw the background image first, centered in the up to now cleared area
			float xPos = 0;
			RectangleF rect = new RectangleF();

			if (backgroundImage != null)
			{
				float yPos = tempDrawing.Height / 2 - backgroundImage.Height / 2;
				xPos = tempDrawing.Width / 2 - backgroundImage.Width / 2;
				graphics.DrawImage(backgroundImage, xPos, yPos,
					backgroundImage.Width, backgroundImage.Height);
			}

			// draw the text
			for (int i = 0; i < displayObject.Count; i++)
			{
                int newYPos = displayObject[i].DisplayYOffset - scrollingStep;

				// is it still on screen ?
				if (newYPos > -displayObject[i].DisplayHeight)
				{
					// yes, is it visible
					if (newYPos < tempDrawing.Height)
					{
						if (displayObject[i].IsBitmap)
						{
                            // draw either to the left or right or center edge
							switch (displayObject[i].HorizontalAlignment)
							{
								case HorizontalAlignment.Left:
									xPos = 0;
									break;

								case HorizontalAlignment.Center:
									xPos = tempDrawing.Width / 2 - displayObject[i].Bitmap.Width / 2;
									break;

								case HorizontalAlignment.Right:
									xPos = tempDrawing.Width - displayObject[i].Bitmap.Width;
									break;
							}

							graphics.DrawImage(displayObject[i].Bitmap, xPos, newYPos,
								displayObject[i].Bitmap.Width, displayObject[i].Bitmap.Height);
						}
						else
						{
                            // draw either to the left or right or center edge
							StringFormat formatFlags = new StringFormat();
							switch (displayObject[i].HorizontalAlignment)
							{
								case HorizontalAlignment.Left:
									formatFlags.Alignment = StringAlignment.Near;
									break;

								case HorizontalAlignment.Center:
									formatFlags.Alignment = StringAlignment.Center;
									break;

								case HorizontalAlignment.Right:
									formatFlags.Alignment = StringAlignment.Far;
									break;
							}

							rect.Location = new Point(0, newYPos);
							rect.Size = new Size(tempDrawing.Width, displayObject[i].DisplayHeight);
							graphics.DrawString(displayObject[i].Text, displayObject[i].DisplayFont, displayObject[i].TextColor, rect, formatFlags);
							formatFlags.Dispose();
						}
					}

					// just move it up and try again next loop
					displayObject[i].DisplayYOffset = newYPos;
				}
				else
				{
					// re-position it to the next item (or the start if it's the last item)
					// above the picture is now drawn completely outside the drawing area
					if (i == 0)
						displayObject[i].DisplayYOffset = displayObject[displayObject.Count - 1].DisplayYOffset + tempDrawing.Height + lineSpacing;
					else
						displayObject[i].DisplayYOffset = displayObject[i - 1].DisplayYOffset + displayObject[i - 1].DisplayHeight + lineSpacing;
				}
			}

            // just cleanup 
            graphics.Dispose();
		}

		private void Draw_ScrollingBitMap()
		{
			using (Graphics g = CreateGraphics())
				g.DrawImage(tempDrawing, xMargin, yMargin, tempDrawing.Width, tempDrawing.Height);
		}

		private void ScrollAbout_Load(object sender, EventArgs e)
		{
			DimensionCaculate();
		}

		private void tmeScrolling_Tick(object sender, EventArgs e)
		{
			if (virgin)
			{
				// virgin time, don't do anything
				virginTimeout -= ScrollingTime;

				// is the wait over ?
				if (virginTimeout < 0)
					virgin = false;
			}
			else
			{
                BuildScrollingBitMap();
				Draw_ScrollingBitMap();
			}
		}

		private void ScrollAbout_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.DrawImage(tempDrawing,	xMargin, yMargin,	tempDrawing.Width, tempDrawing.Height);
		}

		private void ScrollAbout_SizeChanged(object sender, EventArgs e)
		{
			DimensionCaculate();
		}

		private void ctlScrollAbout_VisibleChanged(object sender, EventArgs e)
		{
			// restart the scrolling if this control 'becomes' visible ...
			if (Visible)
				StartScrolling();
			else
				StopScrolling();
		}

		private void ctlScrollAbout_Click(object sender, EventArgs e)
		{
			if (tmeScrolling.Enabled)
				StopScrolling();
			else
				StartScrolling();
		}
		#endregion
	}
}
