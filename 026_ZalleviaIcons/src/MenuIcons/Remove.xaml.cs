/*
 * Presents the Remove menu icon, switching its Source between small and medium bitmaps as its
 * width changes. The constructor loads the XAML, then hooks SizeChanged on RemoveIcon, and the
 * handler compares ActualWidth with 32. Both bitmaps are decoded from Zallevia.Icons pack URIs,
 * with a new BitmapImage on each read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Remove), "MenuIcons/Remove.png")]
    public partial class Remove
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Each get constructs a separate BitmapImage; the large property works the same
                // way.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Remove_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Remove_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Remove()
        {
            InitializeComponent();
            // Placed after InitializeComponent, since RemoveIcon is created by the loaded XAML.
            RemoveIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Trace: a width of 31 gives Remove_small, and a width of 32 or more gives
            // Remove_medium.
            if (RemoveIcon.ActualWidth < 32)
                RemoveIcon.Source = ImageSourceSmall;
            else
                RemoveIcon.Source = ImageSourceLarge;
        }
    }
}
