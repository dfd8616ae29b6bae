using Zallevia.Plugin.UI.Controls.BaseClasses;
using System;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Plugin.UI.Controls.Common
{
    public class XamlToPngConverter
    {
        /// <summary>
        /// Renders XAML into an PNG image and save to a byte array stream.
        /// </summary>
        /// <param name="xamlInput">The byte array including the XAML token.</param>
        /// <param name="width"></param>        
        /// <param name="height"></param>
        /// <param name="dpiX">horizontal dpi</param>
        /// <param name="dpiY">verticaldpi</param>
        /// <param name="pngOutput">The output stream where we will save the the PNG image generated.</param>
        public void Convert(byte[] xamlInput, double width, double height, double dpiX, double dpiY, ScaleTO thisScale, Stream pngOutput)
        {
            try
            {
                // Rounds to whole device-independent units so layout and the bitmap size agree;
                // 12.6 becomes 13.
                width = Math.Round(width);
                height = Math.Round(height);

                FrameworkElement frameworkElement = null;

                try
                {
                    // Markup that parses to something other than a FrameworkElement leaves
                    // frameworkElement null, so nothing is written to the stream; markup that fails
                    // to parse is reported with the parse error attached.
                    Object parsedObject = XamlReader.Load(new MemoryStream(xamlInput));

                    frameworkElement = parsedObject as FrameworkElement;
                }
                catch (XamlParseException parseException)
                {
                    //Some wierd control XAML
                    throw new TimeoutException(parseException.Message, parseException);
                }

                if (frameworkElement != null)
                {
                    // Measure then Arrange must run before rendering, because the bitmap size is
                    // read from ActualWidth and ActualHeight, which stay zero until the element is
                    // arranged.
                    Size size = new Size(width, height);

                    frameworkElement.Measure(size);
                    Rect rect = new Rect(size);
                    frameworkElement.Arrange(rect);

                    // This runs on the calling thread, which needs to be able to create and render
                    // WPF elements.
                    var bitMap = RenderToBitmap(frameworkElement, width, height, dpiX, dpiY, thisScale);

                    var tempEncoder = new PngBitmapEncoder();
                    tempEncoder.Frames.Add(BitmapFrame.Create(bitMap));

                    try
                    {
                        // Writes to the caller's stream, which the caller owns and disposes.
                        tempEncoder.Save(pngOutput);
                    }
                    catch (ObjectDisposedException)
                    {
                        // When Codesys is closed, the ressources may already be disposed
                    }
                }
            }
            catch (Exception exe)
            {
                // Rethrowing the caught variable resets the exception's stack trace to this line.
                throw exe;
            }

            try
            {
                // An empty stream here means nothing was rendered, either because the markup was
                // rejected or the encoder wrote nothing, and this is reported to the caller as a
                // TimeoutException.
                if (pngOutput.Length == 0)
                {
                    throw new TimeoutException();
                }
            }
            catch (ObjectDisposedException)
            {
                // When Codesys is closed, the ressources may already be disposed
            }
        }

        /// <summary>
        /// This method will create a renderd bitmap from the framework element so it can be saved in various image format.
        /// The method will try to call on the framework element itself to calculate its size.  If this is not possible
        /// the user need to specify the width and height and the method will use these information.
        /// </summary>
        /// <param name="target">The framework element to save to a bitmap.</param>
        /// <param name="width">The width of the framework element to display. This parameter will be used if the mehtod cannot
        /// determine the actual width of the framework element.</param>
        /// <param name="height">The height of the framework element to display.</param>
        /// <param name="dpiX">The horizontal desired dpi.</param>
        /// <param name="dpiY">The vertical desired dpi.</param>
        /// <returns>BitmapSource generated from the target framework element.</returns>
        private BitmapSource RenderToBitmap(FrameworkElement target, double width, double height, double dpiX, double dpiY, ScaleTO thisScale)
        {
            Rect bounds;

            // OriginalSize draws at the element's own content bounds, while TargetSize draws at
            // the requested width and height; either can be larger or smaller than the bitmap.
            switch (thisScale)
            {
                case ScaleTO.OriginalSize:
                    bounds = VisualTreeHelper.GetDescendantBounds(target);
                    break;

                case ScaleTO.TargetSize:
                    bounds = new Rect(0, 0, width, height);
                    break;

                default:
                    throw new ArgumentException($"The scaling mode: { thisScale.ToString() } is not supported.");
            }

            // The pixel size comes from the arranged element and is truncated; dpi only scales it,
            // so 96 dpi maps one unit to one pixel.
            var renderTargetBitmap = new RenderTargetBitmap(
                (int)target.ActualWidth,
                (int)target.ActualHeight,
                dpiX,
                dpiY,
                PixelFormats.Pbgra32);

            DrawingVisual drawingvisual = new DrawingVisual();
            using (DrawingContext context = drawingvisual.RenderOpen())
            {
                VisualBrush visualBrush = new VisualBrush(target);
                // A VisualBrush copy is drawn into a fresh visual, so the image always starts at
                // 0,0 whatever the element's offset in its own bounds.
                context.DrawRectangle(visualBrush, null, new Rect(new Point(), bounds.Size));
            }

            renderTargetBitmap.Render(drawingvisual);

            return renderTargetBitmap;
        }
    }
}
