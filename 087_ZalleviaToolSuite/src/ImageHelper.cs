/*
 * Decodes image bytes into a BitmapImage. OnLoad reads all the data during EndInit, so the stream
 * can be disposed on return. Freeze makes the image usable from threads other than the one that
 * created it.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace Zallevia.ToolSuite
{

	public static class ImageHelper
    {
        public static BitmapImage GetBitmapImageFromByteArray(byte[] src)
        {
            using (var ms = new MemoryStream(src))
            {
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }
    }
}
