/*
 * Draws the Next menu icon and chooses its image by size. The constructor loads the XAML, then
 * listens for SizeChanged on NextIcon, and the handler sets the Source to the small or the medium
 * PNG. Both PNGs are decoded from Zallevia.Icons pack URIs, creating a new BitmapImage on every
 * property read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Next), "MenuIcons/Next.png")]
    public partial class Next
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Every get constructs another BitmapImage, and the large property works the same
                // way.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Next_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Next_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Next()
        {
            InitializeComponent();
            // Ordered after InitializeComponent so that NextIcon is already present.
            NextIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // The comparison is a strict less-than: 31 gives the small image, 32 gives the medium
            // one.
            if (NextIcon.ActualWidth < 32)
                NextIcon.Source = ImageSourceSmall;
            else
                NextIcon.Source = ImageSourceLarge;
        }
    }
}
