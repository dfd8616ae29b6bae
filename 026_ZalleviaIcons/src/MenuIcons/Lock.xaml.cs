/*
 * Hosts the Lock menu icon and assigns its image source according to width. After
 * InitializeComponent creates LockIcon, the constructor hooks SizeChanged, and each resize
 * reassigns the Source. The small and medium bitmaps are loaded through pack URIs from the
 * Zallevia.Icons assembly, with a new BitmapImage on every property read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Lock), "MenuIcons/Lock.png")]
    public partial class Lock
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // Each get decodes the PNG into a new BitmapImage instance; so does
                // ImageSourceLarge.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Lock_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Lock_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Lock()
        {
            InitializeComponent();
            // Relies on LockIcon, which InitializeComponent has just built from the XAML.
            LockIcon.SizeChanged += Image_SizeChanged;
        }


        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // For example, 16 units wide shows the small image; 32 or wider shows the medium one.
            if (LockIcon.ActualWidth < 32)
                LockIcon.Source = ImageSourceSmall;
            else
                LockIcon.Source = ImageSourceLarge;
        }
    }
}
