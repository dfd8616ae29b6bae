/*
 * Shows the Previous menu icon, picking a small or a medium PNG from the icon's actual width. The
 * constructor loads the XAML and attaches SizeChanged to PreviousIcon, so Source is reassigned on
 * each resize. Both static properties decode their image afresh from a pack URI into the
 * Zallevia.Icons assembly.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Previous), "MenuIcons/Previous.png")]
    public partial class Previous
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // A new BitmapImage is produced on every get here, as it is in ImageSourceLarge.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Previous_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Previous_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Previous()
        {
            InitializeComponent();
            // Comes after InitializeComponent so that PreviousIcon has already been created from
            // the XAML.
            PreviousIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // A width of exactly 32 is not below the cutoff, so it gets the medium image; 31 gets
            // the small image.
            if (PreviousIcon.ActualWidth < 32)
                PreviousIcon.Source = ImageSourceSmall;
            else
                PreviousIcon.Source = ImageSourceLarge;
        }
    }
}
