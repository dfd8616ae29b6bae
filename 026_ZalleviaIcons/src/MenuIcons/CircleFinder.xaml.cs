using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Drawing;
namespace Zallevia.Icons.MenuIcons
{
    /// <summary>
    /// Interaction logic for CircleFinder.xaml
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CircleFinder), "MenuIcons/CircleFinder.png")]
    public partial class CircleFinder
    {
        /// <summary>
        /// Das kleine Icon
        /// </summary>
        private static ImageSource _imageSourceSmall;

        /// <summary>
        /// Das große Icon
        /// </summary>
        private static ImageSource _imageSourceLarge;

        /// <summary>
        /// Liefert das kleine Icon
        /// </summary>
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Every read builds a new bitmap from the resource embedded in this assembly, so
                // callers never share one instance through this getter.
                ImageSource src = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/CircleFinder_small.png"));
                _imageSourceSmall = src;
                return src;
            }
        }

        /// <summary>
        /// Liefert das große Icon
        /// </summary>
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource src = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/CircleFinder_medium.png"));
                _imageSourceLarge = src;
                return src;
            }
        }

        public CircleFinder()
        {
            this.InitializeComponent();

            // The handler is hooked only after InitializeComponent, because the named image exists
            // only from then on. Until the first size change the image has no source, so nothing
            // is drawn at all.
            this.CircleFinderIcon.SizeChanged += new SizeChangedEventHandler(this.Image_SizeChanged);
        }

        /// <summary>
        /// Schaltet anhand der Größe de Icon von großem Icon
        /// auf kleines Icon um oder umgekehrt.
        /// </summary>
        private void Image_SizeChanged(object sender, EventArgs e)
        {
            // Widths below 32 use the small image. For example, a width of 24 picks small, and a
            // width of 32 picks medium.
            if (CircleFinderIcon.ActualWidth < 32)
            {
                CircleFinderIcon.Source = ImageSourceSmall;
            }
            else
            {
        	        CircleFinderIcon.Source = ImageSourceLarge;
            }
        }
    }
}
