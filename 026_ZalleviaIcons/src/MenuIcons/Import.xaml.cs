/*
 * Shows the Import menu icon and picks its bitmap from its rendered width. The constructor loads
 * the XAML and hooks SizeChanged on ImportIcon; the handler then assigns one of two static image
 * properties, each built from a pack URI into the Zallevia.Icons assembly.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Import), "MenuIcons/Import.png")]
    public partial class Import : UserControl
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Each read constructs a new BitmapImage, so every access returns a distinct
                // instance; ImageSourceLarge below does the same.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Import_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Import_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }


        public Import()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because ImportIcon only exists once the XAML is
            // loaded.
            ImportIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // ActualWidth is in device-independent units. A width of 31 gets the small PNG; a
            // width of 32 or more gets the medium PNG.
            if (ImportIcon.ActualWidth < 32)
                ImportIcon.Source = ImageSourceSmall;
            else
                ImportIcon.Source = ImageSourceLarge;
        }
    }
}
