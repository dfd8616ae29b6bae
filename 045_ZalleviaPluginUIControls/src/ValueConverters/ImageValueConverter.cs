/*
 * Turns a byte array of XAML into a WPF bitmap for bindings. The bytes are rendered to PNG by
 * XamlToPngConverter into a memory stream, which is rewound and decoded into a frozen BitmapImage;
 * any failure gives DependencyProperty.UnsetValue instead.
 */
namespace Zallevia.Plugin.UI.Controls.ValueConverters
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Converts a given byte array into a bitmap that can be shown in the gui.
    /// </summary>
    public class ImageValueConverter : IValueConverter
    {
        /// <inheritdoc/>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                using (Stream streamOut = new MemoryStream())
                {
                    XamlToPngConverter xamlToPngConverter = new XamlToPngConverter();
                    // With OriginalSize, the drawn area comes from the element's descendant
                    // bounds, not from the zero width and height passed here.
                    xamlToPngConverter.Convert((byte[])value, 0, 0, 0, 0, ScaleTO.OriginalSize, streamOut);
                    // Encoding leaves the position at the end of the stream, so the decoder would
                    // read nothing without this rewind.
                    streamOut.Position = 0;
                    BitmapImage image = this.InitBitmap(streamOut);
                    streamOut.Close();

                    return image;
                }
            }
            catch
            {
                // A value that is not a byte array, or empty PNG output (which raises a
                // TimeoutException), ends here.
                return DependencyProperty.UnsetValue;
            }
        }

        private BitmapImage InitBitmap(Stream streamOut)
        {
            // Init BitmapImage
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = streamOut;
            image.CacheOption = BitmapCacheOption.OnLoad; // Load the image immediately so the stream can be closed afterwards
            image.EndInit();
            // A frozen image can't be changed and can be used from other threads.
            image.Freeze();

            return image;
        }

        /// <inheritdoc/>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
