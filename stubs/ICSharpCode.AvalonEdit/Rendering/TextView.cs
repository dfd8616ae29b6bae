// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.Rendering): the view of a text area, its layers and the background
// renderers drawn into them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Document;

namespace ICSharpCode.AvalonEdit.Rendering
{
    public enum KnownLayer
    {
        Background,
        Selection,
        Text,
        Caret,
    }

    /// <summary>Draws behind the text of a layer.</summary>
    public interface IBackgroundRenderer
    {
        KnownLayer Layer { get; }

        void Draw(TextView textView, DrawingContext drawingContext);
    }

    public class TextView : FrameworkElement
    {
        public IList<IBackgroundRenderer> BackgroundRenderers { get; } = new ObservableCollection<IBackgroundRenderer>();

        /// <summary>Redraws a layer: here the renderers of the layer are drawn again at the next render.</summary>
        public void InvalidateLayer(KnownLayer layer) => InvalidateVisual();

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            foreach (var renderer in BackgroundRenderers)
            {
                renderer.Draw(this, drawingContext);
            }
        }
    }

    /// <summary>Builds the areas a text segment covers in a text view.</summary>
    public class BackgroundGeometryBuilder
    {
        /// <summary>The rectangles of a segment: in this stand-in the view lays out no lines, so there are none.</summary>
        public static IEnumerable<Rect> GetRectsForSegment(TextView textView, ISegment segment)
        {
            yield break;
        }
    }
}
