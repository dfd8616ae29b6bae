using System.Collections.Generic;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;

namespace Zallevia.ProductDefinition.UI.WPF.Helpers
{
    /// <summary>
    /// Marks the matches of the current search in the description text, behind the selection layer of the editor's text
    /// view. ProductDescriptionViewerControl uses it.
    /// </summary>
    public class SearchResultBackgroundRenderer : IBackgroundRenderer
    {
        private static readonly Brush MarkerBrush = CreateMarkerBrush();

        /// <summary>The matches of the current search; the control clears and refills it on each search.</summary>
        public IList<TextSegment> CurrentResults { get; } = new List<TextSegment>();

        public KnownLayer Layer => KnownLayer.Selection;

        public void Draw(TextView textView, DrawingContext drawingContext)
        {
            foreach (var result in CurrentResults)
            {
                foreach (var rect in BackgroundGeometryBuilder.GetRectsForSegment(textView, result))
                {
                    drawingContext.DrawRectangle(MarkerBrush, null, rect);
                }
            }
        }

        private static Brush CreateMarkerBrush()
        {
            var brush = new SolidColorBrush(Colors.Yellow);
            brush.Freeze();
            return brush;
        }
    }
}
