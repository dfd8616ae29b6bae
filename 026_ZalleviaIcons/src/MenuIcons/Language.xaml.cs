/*
 * Displays the Language menu icon and swaps its bitmap whenever the element is resized.
 * InitializeComponent builds LanguageIcon, the constructor subscribes to its SizeChanged, and the
 * handler assigns ImageSourceSmall or ImageSourceLarge. Each of those loads a PNG by pack URI from
 * the Zallevia.Icons assembly.
 */
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Image = System.Windows.Controls.Image;

namespace Zallevia.Icons.MenuIcons
{
    [ToolboxBitmap(typeof(Language), "MenuIcons/Language.png")]
    public partial class Language
    {
        private static ImageSource _imageSourceSmall;
        public static ImageSource ImageSourceSmall
        {
            get
            {
                // A fresh BitmapImage is created on every get, in the large property as well as
                // this one.
                ImageSource imgS = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Language_small.png"));
                _imageSourceSmall = imgS;
                return imgS;
            }
        }

        private static ImageSource _imageSourceLarge;
        public static ImageSource ImageSourceLarge
        {
            get
            {
                ImageSource imgL = new BitmapImage(new System.Uri("pack://application:,,,/Zallevia.Icons;component/png/MenuIcons/Language_medium.png"));
                _imageSourceLarge = imgL;
                return imgL;
            }
        }

        public Language()
        {
            InitializeComponent();
            // The subscription needs LanguageIcon, which InitializeComponent creates, so the order
            // of these two lines matters.
            LanguageIcon.SizeChanged += Image_SizeChanged;
        }

        private void Image_SizeChanged(object sender, System.EventArgs e)
        {
            // Example: 24 units wide selects the small image; 32 or 48 selects the medium one.
            if (LanguageIcon.ActualWidth < 32)
                LanguageIcon.Source = ImageSourceSmall;
            else
                LanguageIcon.Source = ImageSourceLarge;
        }
    }
}
