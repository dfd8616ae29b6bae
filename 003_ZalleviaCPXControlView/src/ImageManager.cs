/*
 * Turns a module's image stream into an ImageSource, or returns a packaged placeholder image when
 * the module has no stream.
 */
using System;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using System.IO;

namespace Zallevia.CPX.Control.View
{
    public static class ImageManager
    {
        /// <summary>
        /// The module must not be null.
        /// </summary>
        public static ImageSource GetImageFromModule(ModuleInstance module)
        {
            if (module.ImageStream != null)
            {
                // The stream is rewound because an earlier call may have read it to the end.
                // BitmapFrame.Create then reads from the start.
                module.ImageStream.Seek(0, SeekOrigin.Begin);
                return BitmapFrame.Create(module.ImageStream);
            }

            return BitmapFrame.Create(new Uri("pack://application:,,,/CPXControlView;Component/Resources/missing.png"));
        }
    }
}
