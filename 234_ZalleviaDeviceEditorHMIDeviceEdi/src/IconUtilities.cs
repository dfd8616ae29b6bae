/*
 * This extension converts a GDI+ Icon into a WPF ImageSource by going through a temporary GDI
 * bitmap handle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows.Media;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    internal static class IconUtilities
    {
        [DllImport("gdi32.dll", SetLastError = true)]
        private static extern bool DeleteObject(IntPtr hObject);

        public static ImageSource ToImageSource(this Icon icon)
        {
            IntPtr hBitmap;
            // The managed bitmap is disposed at once, and only the GDI handle made from it is
            // kept.
            using (var bitmap = icon.ToBitmap()) hBitmap = bitmap.GetHbitmap();
            var IS = Imaging.CreateBitmapSourceFromHBitmap
            (hBitmap,
            IntPtr.Zero,
            System.Windows.Int32Rect.Empty,
            System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            // The handle from GetHbitmap belongs to the caller and must be released with
            // DeleteObject. If releasing fails, Win32Exception reports the last Win32 error.
            if (!DeleteObject(hBitmap))
            {
                throw new Win32Exception();
            }
            return IS;
        }
    }
}
