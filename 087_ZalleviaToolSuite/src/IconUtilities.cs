/*
 * Converts a System.Drawing.Icon into WPF image types, a Bitmap, ICO bytes or Base64 text, and
 * turns bytes or Base64 back into an Icon. GetIcon picks the converter from the requested type.
 * ToBase64String and FromBase64String are built on the byte-array pair.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace Zallevia.ToolSuite
{
    internal static class IconUtilities
    {
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject(System.IntPtr hObject);

        /// <summary>
        /// Matches the requested type by exact equality, so asking for BitmapSource, a subtype of
        /// ImageSource, falls through to the exception. A null icon yields default(TIcon), which is
        /// null for every supported type.
        /// </summary>
        internal static TIcon GetIcon<TIcon>(System.Drawing.Icon icon)
        {
            if (icon == null) return default(TIcon);
            var type = typeof(TIcon);
            if (type == typeof(System.Drawing.Icon)) return (TIcon) (object) icon;
            if (type == typeof(System.Windows.Media.ImageSource)) return (TIcon)(object)ToImageSource(icon);
            if (type == typeof(System.Drawing.Bitmap)) return (TIcon) (object)icon.ToBitmap();
            if (type == typeof(BitmapImage)) return (TIcon)(object)ToBitmapImage(icon);
            if (type == typeof(string)) return (TIcon)(object)ToBase64String(icon);
            if (type == typeof(byte[])) return (TIcon)(object)ToByteArray(icon);

            throw new System.NotSupportedException("Invalid type '" + typeof(TIcon).FullName + "' requested.\nOnly\n- '" + typeof(System.Drawing.Icon).FullName + "'\n- '" + typeof(System.Windows.Media.ImageSource).FullName + "'\n- '" + typeof(System.Drawing.Bitmap).FullName + "' and\n- '" + typeof(BitmapImage).FullName + "'\nare allowed types!");
        }

        public static System.Windows.Media.ImageSource ToImageSource(this System.Drawing.Icon icon)
        {
            // Int32Rect.Empty takes the whole icon, and empty size options keep its native size.
            return Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
        }

        public static BitmapImage ToBitmapImage(this System.Drawing.Icon icon)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // The bitmap is encoded as BMP and disposed, and the stream is rewound before
                // decoding. OnLoad reads the whole stream during EndInit, so the image stays
                // usable after the using block disposes the stream.
                using (var bitmap = icon.ToBitmap()) bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Bmp);
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                memoryStream.Seek(0, SeekOrigin.Begin);
                bitmapImage.StreamSource = memoryStream;
                bitmapImage.EndInit();
                return bitmapImage;
            }
        }

        public static byte[] ToByteArray(this System.Drawing.Icon icon)
        {
            using (var stream = new MemoryStream())
            {
                // Icon.Save writes ICO format, and FromByteArray reads that same format back.
                icon.Save(stream);
                return stream.ToArray();
            }
        }

        public static System.Drawing.Icon FromByteArray(byte[] bytes)
        {
            using (var ms = new MemoryStream(bytes))
            {
                return new System.Drawing.Icon(ms);
            }
        }

        public static string ToBase64String(this System.Drawing.Icon icon)
        {
            return System.Convert.ToBase64String(ToByteArray(icon));
        }

        public static System.Drawing.Icon FromBase64String(string bitmapDataAsBase64)
        {
            return FromByteArray(System.Convert.FromBase64String(bitmapDataAsBase64));
        }
    }
}
