using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Common.AboutSupport.Scroller
{
    /// <summary>
    /// Represents a cell in the scrolled list.
    /// </summary>
    internal class DisplayObject
    {
        #region Fields
        private string displayText                  = "";
        private Font font                           = null;
        private Brush textColor                     = Brushes.White;
        private readonly Bitmap bitmap              = null;
        private readonly bool isBitMap              = false;

        private HorizontalAlignment horizontalAlign = HorizontalAlignment.Left;
        private float displayHeight                 = 0;
        private int displayYOffset                  = 0;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the display font.
        /// </summary>
        public Font DisplayFont
        {
            get
            {
                return font;
            }
            set
            {
                font = value;
                displayHeight = GetFontHeight(font);
            }
        }
        
        /// <summary>
        /// Gets the display bitmap.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return bitmap;
            }
        }

        /// <summary>
        /// Gets or sets the display text.
        /// </summary>
        public string Text
        {
            get
            {
                return displayText;
            }
            set
            {
                displayText = value;
            }
        }

        /// <summary>
        /// Gets the height, in pixels, to display this object.
        /// </summary>
        public int DisplayHeight
        {
            get
            {
                if (isBitMap)
                    return (int)displayHeight;
                else
                    return (int)(displayHeight + 1);
            }
        }

        /// <summary>
        /// Gets or sets the display offset Y.
        /// </summary>
        public int DisplayYOffset
        {
            get
            {
                return displayYOffset;
            }
            set
            {
                displayYOffset = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        public Brush TextColor
        {
            get
            {
                return textColor;
            }
            set
            {
                textColor = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is a bitmap.
        /// </summary>
        public bool IsBitmap
        {
            get
            {
                return isBitMap;
            }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment.
        /// </summary>
        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return horizontalAlign;
            }
            set
            {
                horizontalAlign = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="fileName">Filename of the bitmap.</param>
        /// <param name="bmpHeight">Height of the bitmap.</param>
        public DisplayObject(string fileName, int bmpHeight)
        {
            if (System.IO.File.Exists(fileName))
            {
                bitmap = new Bitmap(fileName);
                displayHeight = bmpHeight;
                isBitMap = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="bmp">The bitmap to display.</param>
        public DisplayObject(Bitmap bmp)
        {
            bitmap = bmp;
            displayHeight = bmp.Height;
            isBitMap = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="bmp">The image to display.</param>
        /// <param name="hAlign">The horizontal alignment.</param>
        public DisplayObject(Bitmap bmp, HorizontalAlignment hAlign)
            : this(bmp)
        {
            horizontalAlign = hAlign;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="font">The font to render the text in.</param>
        /// <param name="textColor">Color of the text.</param>
        public DisplayObject(string text, Font font, Brush textColor)
        {
            displayText = text;
            this.textColor = textColor;
            if (this.font != null)
                this.font.Dispose();
            this.font = font;

            displayHeight = GetFontHeight(font);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="font">The font to render the text in.</param>
        /// <param name="textColor">Color of the text.</param>
        /// <param name="hAlign">The horizontal alignment.</param>
        public DisplayObject(string text, Font font, Brush textColor, HorizontalAlignment hAlign)
            : this(text, font, textColor)
        {
            horizontalAlign = hAlign;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="fontName">The font name.</param>
        /// <param name="fontSize">The font size (in points).</param>
        /// <param name="fontStyle">The font style.</param>
        /// <param name="textColor">Color of the text.</param>
        public DisplayObject(string text, string fontName, float fontSize, FontStyle fontStyle, Brush textColor)
        : this(text, new Font(fontName, fontSize, fontStyle), textColor)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayObject"/> class.
        /// </summary>
        /// <param name="text">The text to display.</param>
        /// <param name="fontName">The font name.</param>
        /// <param name="fontSize">The font size (in points).</param>
        /// <param name="fontStyle">The font style.</param>
        /// <param name="textColor">Color of the text.</param>
        /// <param name="hAlign">The horizontal alignment.</param>
        public DisplayObject(string text, string fontName, float fontSize, FontStyle fontStyle, Brush textColor,
            HorizontalAlignment hAlign)
            : this(text, fontName, fontSize, fontStyle, textColor)
        {
            horizontalAlign = hAlign;
        }
        #endregion

        #region Helper functions
        private static float GetFontHeight(Font font)
        {
            float fontHeight = font.FontFamily.GetEmHeight(font.Style);
            float lineSpacing = font.FontFamily.GetLineSpacing(font.Style);
            return font.Size * lineSpacing / fontHeight + 7;
        }
        #endregion
    }
}
