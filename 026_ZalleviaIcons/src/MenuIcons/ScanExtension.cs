using System;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
    /// <summary>
    /// Image Extension for the ImageFlavor property.
    /// </summary>
    public class ScanExtension:MarkupExtension
    {
        /// <summary>
        /// Get Small or Medium Size Image.The default value is medium.
        /// </summary>
        IconSize imageFlavor;
        public bool withArg=false;
        public  IconSize GetImage { get {return imageFlavor; }
            // Any assignment, including Medium, sets withArg, so ProvideValue then returns a
            // bitmap instead of a control.
            set{ imageFlavor = value; withArg = true; }
        }
        // An object designated as serialization constructor has one or
        // more parameters (possibly 0 params) that can be passed
        // to it.  This makes compile-time (XAML and XOML) construction
        // possible.
        public ScanExtension() { }
        public ScanExtension(IconSize imageType) { GetImage = imageType; }

        // This is an abstract method implementation, and the entry
        // point for a markup extension.  It can return any object.
        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            // With no size given, a new control is returned each time, and it picks its own image
            // from its displayed width.
            if (withArg== false)
            {
                return new Scan();
            }
            string path = @"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Scan_medium.png";
            // Any size other than Small falls back to the medium image.
            if (GetImage == IconSize.Small) { path=@"pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Scan_small.png"; }
            BitmapImage imageSource = new BitmapImage();
            
            // UriSource only takes effect when it is set between BeginInit and EndInit.
            imageSource.BeginInit();
            imageSource.UriSource = new Uri(path);
            imageSource.EndInit();
            
            return imageSource;
        }

    }
}
