/*
 * Extension that converts a GDI+ Icon to a WPF ImageSource by going through a native HBITMAP and
 * freeing that handle afterwards.
 */
using _3S.CoDeSys.Core;
using System;
using System.Windows.Media;

namespace Zallevia.DeviceEditorHMI.DeviceEditor
{
    static class IconUtilities
    {
        [System.Runtime.InteropServices.DllImport("gdi32.dll", SetLastError = true)]
        static extern bool DeleteObject(IntPtr hObject);

        public static ImageSource ToImageSource(this System.Drawing.Icon icon)
        {
            IntPtr hBitmap;
            // The managed Bitmap is disposed right away, but GetHbitmap returns a separate GDI
            // object that this method must free itself.
            using (System.Drawing.Bitmap bitmap = icon.ToBitmap()) hBitmap = bitmap.GetHbitmap();

            ImageSource wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty,
                System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());

            // WPF has already copied the pixels, so the HBITMAP can be deleted. A failure throws
            // Win32Exception from the last error, which SetLastError = true preserves.
            if (!DeleteObject(hBitmap))
            {
                throw new System.ComponentModel.Win32Exception();
            }

            return wpfBitmap;
        }
    }
}
