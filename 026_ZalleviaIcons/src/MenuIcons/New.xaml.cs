/*
 * Shows the New menu icon, with its Source picked by rendered width. InitializeComponent creates
 * NewIcon, and the constructor then attaches the SizeChanged handler. On each resize the handler
 * assigns the small or the medium bitmap, both loaded from the Zallevia.Icons assembly by pack
 * URI.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(New), "MenuIcons/New.png")]
    public partial class New
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // A new BitmapImage is built on each read here and in ImageSourceLarge.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/New_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/New_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public New()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates NewIcon.
            NewIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Trace: ActualWidth 30 gives New_small; ActualWidth 32 or 64 gives New_medium.
            if (NewIcon.ActualWidth < 32)
                NewIcon.Source = ImageSourceSmall;
            else
                NewIcon.Source = ImageSourceLarge;
        }

    }
}
