/*
 * Shared contract for the two scroller controls: callers check whether scrolling is running and
 * append text lines using either a font description or a ready Font.
 */
using System.Drawing;

namespace Zallevia.Common.AboutSupport.Scroller
{
    public partial interface IScroller
    {
        /// <summary>
        /// Both implementations return their Windows Forms timer's Enabled state, so clicking to
        /// pause makes this false.
        /// </summary>
        bool IsScrolling { get; }
        void AddDisplayText(string text, string fontName, float fontSize, FontStyle fontStyle, Brush textColor);
        void AddDisplayText(string text, Font font, Brush textColor);
    }
}
