namespace Zallevia.Plugin.UI.Controls.ValueConverters
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Converts xaml into PNG.
    /// </summary>
    public class XamlToPngConverter
    {
        /// <summary>
        /// Converts xaml into PNG bytes.
        /// </summary>
        /// <param name="xamlInput">The xaml input string.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The desired height.</param>
        /// <param name="dpiX">The desired DPI in X direction.</param>
        /// <param name="dpiY">The desired DPI in Y direction.</param>
        /// <param name="thisScale">Specifies if the original size or given sizes of the rendered image should be used.</param>
        /// <param name="pngOutput">The output stream for the image.</param>
        public void Convert(byte[] xamlInput, double width, double height, double dpiX, double dpiY, ScaleTO thisScale, Stream pngOutput)
        {
            // Round height and width
            try
            {
                width = Math.Round(width);
                height = Math.Round(height);

                // Try to load the xaml as FrameworkElement
                FrameworkElement xamlCtrl = null;
                try
                {
                    // A root that is not a FrameworkElement gives null, as does invalid XAML;
                    // either way nothing is written, and for an empty stream the check below
                    // throws.
                    xamlCtrl = XamlReader.Load(new MemoryStream(xamlInput)) as FrameworkElement;
                }
                catch (XamlParseException)
                {
                    // Present workflow expects exception when loading invalid xaml
                }

                if (xamlCtrl != null)
                {
                    // Re-measure and arrange the element using the given size
                    Size availableSize = new Size(width, height);
                    // Measure and Arrange set ActualWidth and ActualHeight, which RenderToBitmap
                    // uses as the bitmap's pixel size.
                    xamlCtrl.Measure(availableSize);
                    Rect bounds = new Rect(availableSize);
                    xamlCtrl.Arrange(bounds);

                    // Draw new graphic and save it as png data
                    var img = this.RenderToBitmap(xamlCtrl, width, height, dpiX, dpiY, thisScale);

                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(img));
                    try
                    {
                        // A disposed output stream is ignored here, and the length check below
                        // skips it too.
                        encoder.Save(pngOutput);
                    }
                    catch (ObjectDisposedException)
                    {
                        // catch exception with empty catch block, if a result is not interesting after dispose
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            try
            {
                // Empty output, for example from XAML that did not load, is reported as a
                // TimeoutException.
                if (pngOutput.Length == 0)
                {
                    throw new TimeoutException();
                }
            }
            catch (ObjectDisposedException)
            {
                // catch exception when trying to read from disposed stream => when resources are already released.
            }
        }

        private BitmapSource RenderToBitmap(FrameworkElement target, double width, double height, double dpiX, double dpiY, ScaleTO thisScale)
        {
            Rect rect;
            switch (thisScale)
            {
                // Only the size of rect is used: it sets the rectangle the visual brush fills,
                // drawn from the origin.
                case ScaleTO.OriginalSize:
                    // Retrieving the bounds of the framework elements contents
                    // Doing this ensures that any children are also fully included
                    rect = VisualTreeHelper.GetDescendantBounds(target);
                    break;
                case ScaleTO.TargetSize:
                    // Creating bounds using the given measurements
                    rect = new Rect(0, 0, width, height);
                    break;
                default:
                    // Any other ScaleTO value is rejected.
                    throw new ArgumentException((string.Format("The scaling mode: {0} is not supported.", thisScale.ToString())));
            }

            // The casts truncate toward zero, so an ActualWidth of 99.7 gives 99 pixels.
            var bitmap = new RenderTargetBitmap((int)target.ActualWidth, (int)target.ActualHeight, dpiX, dpiY, PixelFormats.Pbgra32);
            DrawingVisual drawingvisual = new DrawingVisual();
            using (DrawingContext context = drawingvisual.RenderOpen())
            {
                // The brush paints the element's current appearance into the rectangle, stretching
                // it to fit.
                VisualBrush visualBrush = new VisualBrush(target);
                context.DrawRectangle(visualBrush, null, new Rect(new Point(), rect.Size));
            }

            bitmap.Render(drawingvisual);

            return bitmap;
        }
    }
}
