/*
 * Presents the Login menu icon, switching its bitmap as the element's width changes. The
 * constructor loads the XAML and wires LoginIcon.SizeChanged to the handler, which sets Source
 * from one of the two static properties. Each property creates a BitmapImage from a pack URI into
 * Zallevia.Icons whenever it is read.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Login), "MenuIcons/Login.png")]
    public partial class Login
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // This property, like ImageSourceLarge, returns a new BitmapImage on every access.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Login_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Login_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Login()
        {
            InitializeComponent();
            // LoginIcon is created by InitializeComponent, so this line has to follow it.
            LoginIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Below 32 units (for example 20), Source gets the small image; at 32 or more, it gets
            // the medium image.
            if (LoginIcon.ActualWidth < 32)
                LoginIcon.Source = ImageSourceSmall;
            else
                LoginIcon.Source = ImageSourceLarge;
        }
    }
}
