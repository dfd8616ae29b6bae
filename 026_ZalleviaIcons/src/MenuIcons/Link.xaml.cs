/*
 * Renders the Link menu icon and chooses between a small and a medium PNG by the icon's actual
 * width. The constructor loads XAML and then attaches the SizeChanged handler to LinkIcon. Both
 * static properties decode their image anew from a Zallevia.Icons pack URI on each read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Link), "MenuIcons/Link.png")]
    public partial class Link
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Returns a newly built BitmapImage per call, and the large property does the
                // same.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Link_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Link_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Link()
        {
            InitializeComponent();
            // Placed after InitializeComponent so that LinkIcon is already created.
            LinkIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // The cutoff is strict: 31.9 gives the small image, exactly 32 the medium.
            if (LinkIcon.ActualWidth < 32)
                LinkIcon.Source = ImageSourceSmall;
            else
                LinkIcon.Source = ImageSourceLarge;
        }
    }
}
