/*
 * Converts WPF bitmap images to PNG-encoded byte arrays and back, so an image can travel as plain
 * bytes.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public static class BitmapImageConverterHelper
    {
        public static byte[] ConvertFromBitmapImageToByteArray(BitmapImage bitmapImage)
        {
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
            using (var memoryStream = new MemoryStream())
            {
                encoder.Save(memoryStream);
                return memoryStream.ToArray();
            }
        }

        public static BitmapImage ConvertFromByteArrayToBitmapImage(byte[] imgArray)
        {
            using (var memoryStream = new MemoryStream(imgArray))
            {
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = memoryStream;
                // OnLoad decodes the whole stream during EndInit, so the image stays valid after
                // the stream is disposed.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.EndInit();
                // Freezing makes the image read-only and usable from threads other than the
                // creating one.
                bitmapImage.Freeze();

                return bitmapImage;
            }
        }
    }
}
